// Replacement for the maker's ATSIICore.Database.AutoArchive.ISynchronizedInvoker, written from this program's calls.
using System;
using System.ComponentModel;

namespace ATSIICore.Database.AutoArchive
{
    public interface ISynchronizedInvoker
    {
        /// <summary>Runs the method on the thread that created the target (at once when already on it).</summary>
        void ExecuteOnCreateThread(ISynchronizeInvoke target, Delegate method);
    }
}
