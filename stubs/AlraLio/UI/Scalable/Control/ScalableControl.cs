// Replacement for the maker's AlraLio.UI.Scalable.Control.ScalableControl, written from this
// program's calls: the program names only its EState (ScalableButton.EControlState).
namespace AlraLio.UI.Scalable.Control
{
    public static class ScalableControl
    {
        /// <summary>Which of its three pictures a scalable button shows.</summary>
        public enum EState
        {
            Active,
            Inactive,
            Selected,
        }
    }
}
