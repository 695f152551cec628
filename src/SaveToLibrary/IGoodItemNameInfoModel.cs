namespace ATSII.SaveToLibrary
{
    /// <summary>
    /// Tells whether a name the user entered for an item to save is a good one.
    /// </summary>
    public interface IGoodItemNameInfoModel
    {
        /// <summary>
        /// True for an empty name, a name the library already holds or one that is not a valid
        /// colour name.
        /// </summary>
        bool IsInvalidItemName(string itemName);

        bool IsItemInLibrary(string itemName);

        /// <summary>
        /// What the item is called to the user ("Target", "Paper" ...).
        /// </summary>
        string GetItemTypeName();
    }
}
