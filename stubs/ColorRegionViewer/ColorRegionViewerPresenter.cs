// Replacement for the maker's ColorRegionViewer.ColorRegionViewerPresenter, written from this program's calls.
using System;
using ATSIICore;
using AlraLio.ColorEnumerations.ColorStructs;
using GenericGUI;

namespace ColorRegionViewer
{
    /// <summary>
    /// Shows a model's expected and measured patches on a colour region view and follows the
    /// user's shifting and picking there, filling in the values of the patches picked. It lives as
    /// long as the view's and model's events hold it.
    /// </summary>
    public class ColorRegionViewerPresenter
    {
        private readonly IColorRegionViewerModel m_model;
        private readonly IDudFinderModel m_dudFinder;
        private readonly IColorRegionViewerView m_view;
        private readonly ColorRegionWeightedObjectArrayListHelper m_regionHelper;
        private readonly Shower m_shower;
        private int m_iSelectedMeasured = -1;

        /// <param name="bExpectedColorVisible">show the L*a*b*C*h of the expected patch</param>
        /// <param name="bMeasuredColorVisible">show the L*a*b*C*h of the measured patch</param>
        /// <param name="bDensityVisible">show the densities of both patches</param>
        /// <param name="bMeasuredIsSimulated">the measured colours are simulated from densities</param>
        public ColorRegionViewerPresenter(IColorRegionViewerModel model, IDudFinderModel dudFinder, IColorRegionViewerView view,
                                          ColorRegionWeightedObjectArrayListHelper regionHelper, bool bExpectedColorVisible,
                                          bool bMeasuredColorVisible, bool bDensityVisible, bool bMeasuredIsSimulated, Shower shower)
        {
            m_model = model;
            m_dudFinder = dudFinder;
            m_view = view;
            m_regionHelper = regionHelper;
            m_shower = shower;

            // Density first: a view with one set of rows for both shows L*a*b*C*h when they are asked for.
            m_view.ExpectedDensityPanelVisible = bDensityVisible;
            m_view.MeasuredDensityPanelVisible = bDensityVisible;
            m_view.ExpectedLABCHPanelVisible = bExpectedColorVisible;
            m_view.MeasuredLABCHPanelVisible = bMeasuredColorVisible;
            if (bMeasuredIsSimulated)
                m_view.SetMeasuredBarLabelTextToSimulated();

            m_model.eLoaded += OnModelLoaded;
            m_view.ShiftLeftEvent += OnShiftLeft;
            m_view.ShiftRightEvent += OnShiftRight;
            m_view.FindNextDudEvent += OnFindNextDud;
            m_view.GlobalRegionSelection += OnGlobalRegionSelection;
            m_view.MeasuredPatchSelectionEvent += OnMeasuredPatchSelected;
            m_view.ExpectedPatchSelectionEvent += OnExpectedPatchSelected;
            m_view.CloseViewEvent += OnViewClosed;

            if (m_model.IsLoaded)
                OnModelLoaded();
        }

        private void OnModelLoaded()
        {
            Run(delegate
            {
                m_view.LoadColorBarExpected(m_model.GetExpectedColors(), true);
                m_view.LoadColorBarMeasured(m_model.GetMeasuredColors());
                int measuredCount = m_model.GetMeasuredColors().GetArrayList().Count;
                m_view.FindNextDudEnabled = m_dudFinder.FindsDuds && m_dudFinder.FindNextDud(m_model, measuredCount, -1) >= 0;
                if (measuredCount > 0 || m_model.GetExpectedColors().GetArrayList().Count > 0)
                    ShowFrom(0);
                UpdateShiftButtons();
            });
        }

        private void OnShiftLeft()
        {
            Run(delegate
            {
                m_view.ShiftLeft();
                UpdateShiftButtons();
                MarkDetailedPart();
            });
        }

        private void OnShiftRight()
        {
            Run(delegate
            {
                m_view.ShiftRight();
                UpdateShiftButtons();
                MarkDetailedPart();
            });
        }

        private void OnGlobalRegionSelection(int iStart)
        {
            Run(delegate { ShowFrom(iStart); });
        }

        private void OnFindNextDud()
        {
            Run(delegate
            {
                int count = m_model.GetMeasuredColors().GetArrayList().Count;
                int dud = m_dudFinder.FindNextDud(m_model, count, m_iSelectedMeasured);
                if (dud >= 0)
                {
                    m_view.SetColorBarVisibleIndex(dud);
                    MarkDetailedPart();
                    UpdateShiftButtons();
                }
            });
        }

        private void OnMeasuredPatchSelected(int iIndex)
        {
            Run(delegate
            {
                m_iSelectedMeasured = iIndex;
                m_view.MeasuredPatchNumber = m_model.GetMeasuredPatchNumber(iIndex);
                ColorData colorData = m_model.GetMeasuredColorData(iIndex);
                if (colorData != null && colorData.IsDensityAvailable())
                {
                    DENSITYSTRUCT_NS d = colorData.GetDensity();
                    m_view.SetMeasuredDensities(d.v, d.c, d.m, d.y);
                }
                if (colorData != null && colorData.IsLabAvailable())
                {
                    CIELABCOORD lab = colorData.GetLab();
                    m_view.MeasuredLval = lab.L;
                    m_view.Measuredaval = lab.a;
                    m_view.Measuredbval = lab.b;
                    m_view.MeasuredCval = Chroma(lab);
                    m_view.MeasuredHval = Hue(lab);
                }
            });
        }

        private void OnExpectedPatchSelected(int iIndex)
        {
            Run(delegate
            {
                m_view.ExpectedPatchNumber = m_model.GetExpectedPatchNumber(iIndex);
                ColorData colorData = m_model.GetExpectedColorData(iIndex);
                if (colorData != null && colorData.IsDensityAvailable())
                {
                    DENSITYSTRUCT_NS d = colorData.GetDensity();
                    m_view.SetExpectedDensities(d.v, d.c, d.m, d.y);
                }
                if (colorData != null && colorData.IsLabAvailable())
                {
                    CIELABCOORD lab = colorData.GetLab();
                    m_view.ExpectedLval = lab.L;
                    m_view.Expectedaval = lab.a;
                    m_view.Expectedbval = lab.b;
                    m_view.ExpectedCval = Chroma(lab);
                    m_view.ExpectedHval = Hue(lab);
                }
            });
        }

        private void OnViewClosed()
        {
            m_model.eLoaded -= OnModelLoaded;
            m_view.ShiftLeftEvent -= OnShiftLeft;
            m_view.ShiftRightEvent -= OnShiftRight;
            m_view.FindNextDudEvent -= OnFindNextDud;
            m_view.GlobalRegionSelection -= OnGlobalRegionSelection;
            m_view.MeasuredPatchSelectionEvent -= OnMeasuredPatchSelected;
            m_view.ExpectedPatchSelectionEvent -= OnExpectedPatchSelected;
            m_view.CloseViewEvent -= OnViewClosed;
        }

        private void ShowFrom(int iIndex)
        {
            m_view.SetColorBarVisibleIndex(iIndex);
            MarkDetailedPart();
            UpdateShiftButtons();
        }

        private void MarkDetailedPart()
        {
            int window = m_view.NumberItemInDetailedView;
            int start = m_regionHelper.GetWindowStart(m_model.GetMeasuredColors(), m_view.FirstVisibleDetailedPatchViewed + window / 2, window);
            m_view.SetGlobalBarSelection(start, start + window - 1);
        }

        private void UpdateShiftButtons()
        {
            m_view.ShiftLeftEnabled = m_view.CanShiftLeft;
            m_view.ShiftRightEnabled = m_view.CanShiftRight;
        }

        private static double Chroma(CIELABCOORD lab)
        {
            return Math.Sqrt(lab.a * lab.a + lab.b * lab.b);
        }

        private static double Hue(CIELABCOORD lab)
        {
            double h = Math.Atan2(lab.b, lab.a) * 180.0 / Math.PI;
            return h < 0 ? h + 360.0 : h;
        }

        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (m_shower == null)
                    throw;
                m_shower.PopupErrorMessageBox(e);
            }
        }
    }
}
