/*
 * Raises one event for each rename or delete choice on projects and jobs. It takes set-only flags
 * that show the project and job control groups and highlight the chosen action.
 */
using System;

namespace ATSII.UI
{
    public interface IRenameDeleteView
    {
        event Action ProjectRenameSelected;
        event Action ProjectDeleteSelected;

        event Action JobRenameSelected;
        event Action JobDeleteSelected;

        bool ProjectControlsVisible { set; }
        bool JobControlsVisible { set; }

        bool ProjectRenameHighlight { set;  }
        bool ProjectDeleteHighlight { set;  }
        bool JobRenameHighlight { set;  }
        bool JobDeleteHighlight { set;  }
    }
}
