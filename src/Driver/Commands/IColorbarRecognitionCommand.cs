/*
 * Exposes a colorbar recognition command only as its serialized byte stream.
 */
using ATSII.Driver.Components;
using AlraLio.ColorEnumerations;

namespace ATSII.Driver.Commands
{
	public interface IColorbarRecognitionCommand
	{
		byte[] GetCommandStream();
	}
}
