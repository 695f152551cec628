namespace Handheld
{
    /// <summary>
    /// Hands out the handheld device manager, so that users can be given another one.
    /// </summary>
    public class HandheldDeviceManagerInstanceGetter
    {
        public virtual HandheldDeviceManager GetInstance()
        {
            return HandheldDeviceManager.GetInstance();
        }
    }
}
