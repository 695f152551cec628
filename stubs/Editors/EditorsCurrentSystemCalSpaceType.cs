// Replacement for the maker's Editors.EditorsCurrentSystemCalSpaceType, written from this program's calls.
using ATSIICore;

namespace Editors
{
    /// <summary>
    /// The calibration space the target editors work in: the system default.
    /// </summary>
    public class EditorsCurrentSystemCalSpaceType
    {
        private readonly IDefaultSystemCalSpaceType m_defaultSystemCalSpaceType;

        public EditorsCurrentSystemCalSpaceType(IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
        {
            m_defaultSystemCalSpaceType = defaultSystemCalSpaceType;
        }
    }
}
