// Replacement for the maker's ATSIICore.Errors.ReceiverUserError, written from this program's calls.
using System.Collections.Generic;

namespace ATSIICore.Errors
{
    /// <summary>
    /// Collects the user errors that arise while measuring and broadcasts them to its listeners
    /// when asked. Errors added from several threads are kept in order.
    /// </summary>
    public class ReceiverUserError : IErrorBroadcaster, IUserErrorAdder, IUserErrorEvent
    {
        private readonly List<UserError> _errors = new List<UserError>();
        private event UserErrorEvent _userErrorListeners;

        public void AddUserError(UserError error)
        {
            lock (_errors)
            {
                _errors.Add(error);
            }
        }

        public void AddUserErrorEventListener(UserErrorEvent listener)
        {
            _userErrorListeners += listener;
        }

        /// <summary>
        /// Each error goes to the listeners once; the list is empty afterwards.
        /// </summary>
        public void BroadcastErrors(bool bIsScanError)
        {
            UserError[] errors;
            lock (_errors)
            {
                errors = _errors.ToArray();
                _errors.Clear();
            }
            UserErrorEvent listeners = _userErrorListeners;
            if (listeners == null)
            {
                return;
            }
            foreach (UserError error in errors)
            {
                listeners(error, bIsScanError);
            }
        }

        public void ClearErrors()
        {
            lock (_errors)
            {
                _errors.Clear();
            }
        }

        public bool HasErrors()
        {
            lock (_errors)
            {
                return _errors.Count != 0;
            }
        }
    }
}
