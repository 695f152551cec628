/*
 * Exposes the current time behind an interface that other code can replace.
 */
using System;

namespace AlraLio.Utility
{
    public interface IClock
    {
        DateTime Now { get; }
    }
}
