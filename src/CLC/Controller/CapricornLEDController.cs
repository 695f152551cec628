using ATSIICore.Errors;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Sheets;

namespace ATSII.CLC.Controller
{
	/// <summary>
	/// The status light of the Capricorn instrument: the controller sends it the state to show.
	/// A light that can't be reached (no connection, an instrument error) reports false.
	/// </summary>
	public class CapricornLEDController : ILEDController
	{
		private const int RECEIVE_BUFFER_LENGTH = 64;
		private const int TIMEOUT_MS = 5000;

		private readonly ICapricornInstrumentConnectionWrapper m_instrumentWrapper;
		private readonly ICapricornCommandFactory m_commandFactory;
		private readonly SimpleResultErrorChecker m_errorChecker;

		public CapricornLEDController(ICapricornInstrumentConnectionWrapper instrumentWrapper,
			ICapricornCommandFactory commandFactory, SimpleResultErrorChecker errorChecker)
		{
			m_instrumentWrapper = instrumentWrapper;
			m_commandFactory = commandFactory;
			m_errorChecker = errorChecker;
		}

		public bool SetDefaultState()
		{
			return SetState(CapricornCommandFactory.LEDDefault);
		}

		public bool SetMeasurementErrorState()
		{
			return SetState(CapricornCommandFactory.LEDMeasurementError);
		}

		private bool SetState(byte state)
		{
			if (!m_instrumentWrapper.IsConnected())
			{
				return false;
			}
			var result = m_instrumentWrapper.SendAndReceive(m_commandFactory.SetLEDState(state), RECEIVE_BUFFER_LENGTH, TIMEOUT_MS);
			return m_errorChecker.GetError(result) == null;
		}
	}
}
