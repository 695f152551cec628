using AlraLio.UI.Scalable.Control;

namespace ATSII.View
{
    /// <summary>
    /// The retarget button of the best match ink information panel. It has no pictures of its own, so
    /// it is drawn as a flat face with its text.
    /// </summary>
    public class BtnBestMatchRetarget : ScalableButton
    {
    }
}
