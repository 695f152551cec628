namespace ATSII.SaveToLibrary
{
    /// <summary>
    /// What makes a name good for an item (a target or a paper) to be saved to a library: it is
    /// not empty, not already in the library and a valid colour name.
    /// </summary>
    public interface IGoodItemNameInfoModel
    {
        bool IsInvalidItemName(string itemName);

        bool IsItemInLibrary(string itemName);

        /// <summary>
        /// What the item is called to the user ("Target", "Paper").
        /// </summary>
        string GetItemTypeName();
    }
}
