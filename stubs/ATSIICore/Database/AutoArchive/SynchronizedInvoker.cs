// Part of the replacement for the maker's ATSIICore.Database.AutoArchive: the ISynchronizedInvoker the program's job
// load task runner is given.
using System;
using System.ComponentModel;

namespace ATSIICore.Database.AutoArchive
{
    public class SynchronizedInvoker : ISynchronizedInvoker
    {
        public void ExecuteOnCreateThread(ISynchronizeInvoke target, Delegate method)
        {
            if (target != null && target.InvokeRequired)
            {
                target.Invoke(method, null);
            }
            else
            {
                method.DynamicInvoke();
            }
        }
    }
}
