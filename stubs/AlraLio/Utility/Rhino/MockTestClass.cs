// Replacement for the maker's test base AlraLio.Utility.Rhino.MockTestClass (on the Rhino.Mocks replacement), written from this program's tests.
using System;
using Rhino.Mocks;
using Rhino.Mocks.Constraints;
using Rhino.Mocks.Interfaces;

namespace AlraLio.Utility.Rhino
{
    /// <summary>
    /// Base of the record/replay tests: a new MockRepository before each test, then SetupImpl. A
    /// test records its expectations on the mocks and hands its actions to ReplayAndVerify, which
    /// replays the mocks, runs the stored constructor (so the object under test is built against
    /// replaying mocks), runs the actions and verifies the mocks.
    /// </summary>
    public class MockTestClass
    {
        public delegate void VoidDelegate();

        private MockRepository m_mocks;
        private VoidDelegate m_constructor;

        protected MockRepository Mocks
        {
            get { return m_mocks; }
        }

        [NUnit.Framework.SetUp]
        public void SetUpMocks()
        {
            m_mocks = new MockRepository();
            m_constructor = null;
            SetupImpl();
        }

        protected virtual void SetupImpl()
        {
        }

        /// <summary>The constructor of the object under test, run by the next ReplayAndVerify after replay starts.</summary>
        protected void StoreConstructor(VoidDelegate constructor)
        {
            m_constructor = constructor;
        }

        protected void ClearConstructor()
        {
            m_constructor = null;
        }

        protected void ReplayAndVerify(VoidDelegate test)
        {
            m_mocks.ReplayAll();
            try
            {
                if (m_constructor != null)
                    m_constructor();
                test();
            }
            catch (Exception)
            {
                // A failed call on a mock that the code under test caught explains what followed.
                m_mocks.ThrowIfViolated();
                throw;
            }
            m_mocks.VerifyAll();
        }

        /// <summary>Records with the first delegate, replays and verifies the second, then runs the third.</summary>
        protected void WithInteractionsDo(VoidDelegate record, VoidDelegate replay)
        {
            record();
            ReplayAndVerify(replay);
        }

        protected void WithInteractionsDo(VoidDelegate record, VoidDelegate replay, VoidDelegate afterVerify)
        {
            WithInteractionsDo(record, replay);
            afterVerify();
        }

        /// <summary>
        /// Records the call that registers a listener (the call made by the delegate, whatever its
        /// arguments) and returns a raiser that calls the listener the code under test passes in.
        /// </summary>
        protected IEventRaiser ExpectInternalListener(VoidDelegate addListenerCall)
        {
            addListenerCall();
            ListenerCapture capture = new ListenerCapture();
            AbstractConstraint[] constraints = new AbstractConstraint[] { capture };
            LastCall.IgnoreArguments().Constraints(constraints);
            return capture;
        }

        private sealed class ListenerCapture : AbstractConstraint, IEventRaiser
        {
            private Delegate m_listener;

            public override bool Eval(object obj)
            {
                m_listener = obj as Delegate;
                return m_listener != null;
            }

            public override string Message
            {
                get { return "a listener"; }
            }

            public void Raise(params object[] args)
            {
                if (m_listener == null)
                    throw new InvalidOperationException("No listener was registered.");
                global::Rhino.Mocks.Impl.EventRaiser.InvokeHandler(m_listener, args);
            }
        }
    }
}
