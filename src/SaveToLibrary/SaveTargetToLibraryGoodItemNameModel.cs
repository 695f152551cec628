/*
 * Checks whether a proposed name can be used to save a target into a library. The constructor
 * builds a template target data source from the job's colour settings. SetLibraryName caches that
 * library's target names. IsInvalidItemName rejects a name that is empty, already in the cached
 * list, or refused by TargetColorNamer. Only SetLibraryName fills the cached list, so call it
 * before the name checks.
 */
using System.Collections;
using ATSIICore;
using ATSIICore.Targets;
using ATSIICore.Jobs;
using AlraLio.Utility;

namespace ATSII.SaveToLibrary
{
    public class SaveTargetToLibraryGoodItemNameModel : IGoodItemNameInfoModel
    {
        readonly string _itemTypeName;
        readonly ITargetDataSource _templateTargetDataSource;
        string _libraryName;
        ArrayList _targetNames;

        public SaveTargetToLibraryGoodItemNameModel(Job job, TargetDataSourceFactory targetDataSourceFactory, string itemTypeName)
        {
            _itemTypeName = itemTypeName;
            _templateTargetDataSource = targetDataSourceFactory.CreateTemplateTargetDataSource(job.GetDefaultDeltaECalculation(),
                job.GetIllumOBS(), job.GetDensityStatus(), job.GetValidPrintContrast(), ApplicationOptions.ApplicationType);
        }

        /// <summary>
        /// Leaves every field unset, so a subclass using it must override the virtual members it
        /// relies on.
        /// </summary>
        protected SaveTargetToLibraryGoodItemNameModel()
        {
        }

        public virtual void SetLibraryName(string libraryName)
        {
            _libraryName = libraryName;
            // The list is a snapshot taken on each call, so targets saved later are not seen until
            // SetLibraryName runs again.
            _targetNames = _templateTargetDataSource.ListTargetNames(_libraryName);
        }

        public virtual bool IsInvalidItemName(string itemName)
        {
            // The empty check runs first, so the library lookup and the colour-name check never
            // receive a null or empty name.
            return string.IsNullOrEmpty(itemName) || IsItemInLibrary(itemName) || !TargetColorNamer.IsValidColorName(itemName);
        }

        public virtual bool IsItemInLibrary(string itemName)
        {
            return GoodItemNameInformationShower.GetIndexOfNameInListOfItems(itemName, _targetNames) > -1;
        }

        public virtual string GetItemTypeName()
        {
            return _itemTypeName;
        }
    }
}
