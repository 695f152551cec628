// Replacement for the maker's AlraLio.PaperLib namespace: the program imports it, but its one type used here,
// BelreroInboxMapper, is the program's own SolraRa.BelreroInboxMapper, so the namespace holds nothing.
namespace AlraLio.PaperLib
{
}
