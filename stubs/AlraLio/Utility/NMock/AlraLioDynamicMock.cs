// Replacement for the maker's test helper AlraLio.Utility.NMock.AlraLioDynamicMock (a DynamicMock of the NMock replacement), written from this program's tests.
using System;

namespace AlraLio.Utility.NMock
{
    public class AlraLioDynamicMock : global::NMock.DynamicMock
    {
        public AlraLioDynamicMock(Type type)
            : base(type)
        {
        }
    }
}
