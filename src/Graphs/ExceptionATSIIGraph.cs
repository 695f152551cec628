/*
 * Plain exception subclass carrying an optional message and adding no members of its own.
 */
using System;

namespace ATSII.Graphs
{
    public class ExceptionATSIIGraph : Exception
    {
        public ExceptionATSIIGraph() : base()
        {
        }

        public ExceptionATSIIGraph(string strMessage) : base(strMessage)
        {
        }
    }
}
