// Replacement for the maker's AlraLio.XdsIII.Event, written from this program's calls.
using System;

namespace AlraLio.XdsIII
{
    /// <summary>
    /// An event the instrument connection reports: its id, the sub class (detail code), a
    /// description and where in the instrument's code it arose. The program keeps copies
    /// (Clone) and serializes lists of them.
    /// </summary>
    [Serializable]
    public class Event : ICloneable
    {
        public Event(uint id, uint subClass, string description, string moduleName, int moduleLineNumber)
        {
            Id = id;
            SubClass = subClass;
            Description = description;
            ModuleName = moduleName;
            ModuleLineNumber = moduleLineNumber;
        }

        public uint Id { get; private set; }

        public uint SubClass { get; private set; }

        public string Description { get; private set; }

        public string ModuleName { get; private set; }

        public int ModuleLineNumber { get; private set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
