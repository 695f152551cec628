using System;

namespace Handheld
{
    /// <summary>
    /// Receives an error the handheld reported instead of a measurement.
    /// </summary>
    public delegate void ErrorEventHandler(Exception handheldError);
}
