/*
 * Nine write-only visibility flags for the top bar's job indicators, each paired by name with a
 * flag of the job info panel model.
 */
namespace ATSII.TopToolBar.UI
{
    public interface ITopBarJobInfoPanelView
    {
        bool G7IconVisible { set;}
        bool IsoIconVisible { set;}
		bool FrontIndicatorVisible { set;}
		bool BackIndicatorVisible { set;}
		bool XRGALogoVisible{ set;}
		bool PantoneLiveLogoVisible { set;}

        bool NetProfilerLogoVisible { set; }
        bool NetProfilerExpired { set; }

		bool SubstrateCompVisible { set;}
    }
}
