/*
 * Rhino Mocks constraint that records the last argument it evaluated, cast to T, and accepts it
 * only when the cast succeeds.
 */
using Rhino.Mocks.Constraints;

namespace ATSII
{
	public class CaptureConstraint<T> : AbstractConstraint where T : class
	{
		private T m_theObject;

		public override bool Eval(object obj)
		{
			m_theObject = obj as T;

			return m_theObject != null;
		}

		public T GetParameterObject()
		{
			return m_theObject;
		}

		public override string Message
		{
			get { return ""; }
		}
	}
}
