/*
 * Abstracts a timer that raises Tick and is controlled by Start and Stop.
 */
using AlraLio.Utility;

namespace AlraLio.Timers
{
    public interface ISimpleTimer
    {
        event GenericEventHandler Tick;
        void Start();
        void Stop();
    }
}
