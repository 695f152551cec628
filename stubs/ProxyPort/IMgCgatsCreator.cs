// Replacement for the maker's ProxyPort.IMgCgatsCreator, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// The data of a CGATS file: data sets of device colours with the values measured on them
    /// (one or more kinds per set), written to and read from CGATS text.
    /// </summary>
    public interface IMgCgatsCreator
    {
        /// <summary>Whether a SAMPLE_NAME column is written beside SAMPLE_ID.</summary>
        bool Labels { get; set; }

        void ClearDataSets();

        /// <summary>Adds a data set: device colours and one kind of values measured on them.</summary>
        void AddDefaultDataSet(mgColor[] deviceColors, mgPatchData[] values);

        /// <summary>Adds another kind of values to data set iSet.</summary>
        void AddExtDataSet(int iSet, mgPatchData[] values);

        string WriteTxtTarget();

        void ParseTxtTarget(string strText);

        /// <summary>The kinds of values data set iSet holds, in column order.</summary>
        mgPatchType[] get_AvailableDstFormats(int iSet);

        /// <summary>The values of one kind in data set iSet.</summary>
        mgPatchData[] get_DstVals(int iSet, mgPatchType patchType);
    }
}
