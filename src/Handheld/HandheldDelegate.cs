namespace Handheld
{
    /// <summary>
    /// Receives the readings of one handheld measurement. Returns whether the listener used them.
    /// </summary>
    public delegate bool HandheldDelegate(EventHandheld e);
}
