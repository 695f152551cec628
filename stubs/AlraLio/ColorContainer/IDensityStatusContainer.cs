// Replacement for the maker's AlraLio.ColorContainer.IDensityStatusContainer, written from this program's calls.
namespace AlraLio.ColorContainer
{
    /// <summary>Marks what holds a density status (the job container); the program asks nothing
    /// of it through this interface.</summary>
    public interface IDensityStatusContainer
    {
    }
}
