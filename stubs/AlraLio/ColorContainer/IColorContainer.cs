// Replacement for the maker's AlraLio.ColorContainer.IColorContainer, written from this program's calls.
using System.Drawing;

namespace AlraLio.ColorContainer
{
    /// <summary>Something that stands for one colour of a job (an ink, a paper, a target): its
    /// name, its colour group (library) and the colour to draw it in.</summary>
    public interface IColorContainer
    {
        Color GetColor();

        string GetColorName();

        string GetColorGroupName();

        /// <summary>True when the colour comes from a PantoneLIVE library.</summary>
        bool IsRealPantoneLive();

        bool IsPantoneLiveExpired();
    }
}
