// Replacement for the maker's GenericGUI.GenericLongTask, written from this program's calls.
using System;

namespace GenericGUI
{
    /// <summary>
    /// A long task made of a delegate: DoTask calls it with the runner's argument.
    /// </summary>
    public class GenericLongTask : ILongTask
    {
        public delegate void GenericLongTaskDelegate(object values);

        private readonly GenericLongTaskDelegate m_longTaskBlock;

        public GenericLongTask(GenericLongTaskDelegate longTaskBlock)
        {
            if (longTaskBlock == null)
                throw new ArgumentNullException("longTaskBlock");
            m_longTaskBlock = longTaskBlock;
        }

        public virtual void DoTask(object obj)
        {
            m_longTaskBlock(obj);
        }
    }
}
