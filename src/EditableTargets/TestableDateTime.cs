using System;

namespace ATSII.EditableTargets
{
    /// <summary>
    /// The clock, behind a virtual member so tests can set the time.
    /// </summary>
    public class TestableDateTime
    {
        public virtual DateTime Now
        {
            get { return DateTime.Now; }
        }
    }
}
