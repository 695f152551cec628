/*
 * Connects a color bar editing dialog to its business logic object, building up to four tab pages
 * (front and back, tier 1 and tier 2) and routing every tab event to one shared handler that takes
 * a side flag and a tier number. Each handler changes state in the business logic, refreshes the
 * matching tab, and records on the change tracker which side was modified. The business logic
 * holds a single start index, end index and selected patch, which all four tabs read and change.
 * When Done is pressed, the tracker's flags decide whether results are saved, only Y positions are
 * updated, or nothing is written. Dispose detaches every handler, and CloseDialog calls it before
 * closing the form.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ATSII.ColorBars.Logic;
using ATSII.View.JobSetup.Colorbars;
using static ColorBar.UI.ColorBarViewsControl;
using GenericGUI;
using AlraLio.Utility;
using ATSIICore;
using ATSIICore.Jobs;

namespace ATSII.ColorBars
{
	public class DlgColorBarsController : IDisposable
	{
		#region Private Data
		/// <summary>
		/// Sentinel stored in the per-tier ink well fields to mean no ink well is highlighted on
		/// that tab.
		/// </summary>
		private const int NOT_SELECTED = -1;
		private FrmPressToolColorbars							m_dlgColorBars;
		private DlgColorBarsBusinessLogic				m_colorBarBL;
		private Shower									m_shower;
		/// <summary>
		/// One highlighted ink well number per side and tier, each starting at NOT_SELECTED and
		/// read through GetInkWellNumberSelected.
		/// </summary>
		private int										m_iInkWellNumberSelectedFrontTier1;
		private int										m_iInkWellNumberSelectedFrontTier2;
		private int										m_iInkWellNumberSelectedBackTier1;
		private int										m_iInkWellNumberSelectedBackTier2;

		//Multitabs code...
		private PnlColorbarTabPage						m_colorBarTabFrontTier1;
		/// <summary>
		/// These tab fields stay null for any side or tier that InitializeColorBarTabs did not
		/// create, which is why each attach and detach method checks for null first.
		/// </summary>
		private PnlColorbarTabPage						m_colorBarTabFrontTier2;
		private PnlColorbarTabPage						m_colorBarTabBackTier1;
		private PnlColorbarTabPage						m_colorBarTabBackTier2;
		private ColorBarTabPageFactory					m_tabPageFactory;

		/// <summary>
		/// Keeps separate modification flags per side (true for front, false for back), with color
		/// bar height changes tracked apart from other color bar changes.
		/// </summary>
		private DlgColorBarsChangeTracker				m_dlgColorBarsChangeTracker;

		/// <summary>
		/// Read only when a color bar type is chosen, to decide whether the newly loaded bar must
		/// be shifted for ink bump.
		/// </summary>
		private ATSIICore.Util.IInkShiftOptions			m_inkShiftOptions;
		#endregion

		#region Constructors
		/// <summary>
		/// The order of the body matters: the tracker flags are cleared first, dialog handlers are
		/// attached, tabs are built and their handlers attached, and only then can the tabs be
		/// disabled for a locked job.
		/// </summary>
		public DlgColorBarsController( FrmPressToolColorbars		dlgColorBars,
			DlgColorBarsBusinessLogic	ColorBarsBusinessLogic,
			Shower						shower,
			ColorBarTabPageFactory		tabPageFactory,
			DlgColorBarsChangeTracker	dlgColorBarsChangeTracker,
			ATSIICore.Util.IInkShiftOptions inkShiftOptions )
		{
			m_dlgColorBars =				dlgColorBars;
			m_colorBarBL =					ColorBarsBusinessLogic;
			m_shower =						shower;
			m_tabPageFactory =				tabPageFactory;
			m_dlgColorBarsChangeTracker =	dlgColorBarsChangeTracker;
			m_inkShiftOptions =				inkShiftOptions;

			// initialize the selected ink well numbers.
			m_iInkWellNumberSelectedFrontTier1 = NOT_SELECTED;
			// Every tier starts with no highlighted ink well, so the first
			// UnSelectedCurrentlySelectedInkWell call does nothing.
			m_iInkWellNumberSelectedFrontTier2 = NOT_SELECTED;
			m_iInkWellNumberSelectedBackTier1 = NOT_SELECTED;
			m_iInkWellNumberSelectedBackTier2 = NOT_SELECTED;

			// Clears the flags for both sides so a new dialog always starts unmodified; true is
			// the front side and false is the back side.
			m_dlgColorBarsChangeTracker.ResetColorBarModificationsMadeFor(true);
			m_dlgColorBarsChangeTracker.ResetColorBarModificationsMadeFor(false);

			AttachDelegatesToDialog();
			InitializeColorBarTabs();
			try
			{
				// A locked job leaves the tabs visible but disables their editable controls. Any
				// exception from the lock check is swallowed, so the dialog still opens editable.
				if (JobContainer.GetInstance().GetSCSLockJob())
				{
					DisableAllTabControls();
				}
			}
			catch (Exception)
			{
			}
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Each detach call is null guarded, and removing a handler that is not subscribed does
		/// nothing in C#, so tabs that were never created and repeated calls are harmless.
		/// </summary>
		public void Dispose()
		{
			DetachDelegatesFromDialog();

			DetachDelegatesToFrontTier1TabPage();
			DetachDelegatesToFrontTier2TabPage();

			DetachDelegatesToBackTier1TabPage();
			DetachDelegatesToBackTier2TabPage();
		}

		#endregion
		#region Tab Page creation and helper functions
		/// <summary>
		/// Clears any existing tabs, then adds them in a fixed order: front tier 1, front tier 2,
		/// back tier 1, back tier 2. The AddTabPage calls inside InitializeTabPage follow that
		/// order.
		/// </summary>
		protected void InitializeColorBarTabs()
		{
			m_dlgColorBars.RemoveAllTabs();

			// FRONT
			ColorBar.ColorBarDefinition[] ca = m_colorBarBL.GetColorBarDefinitions( true );
			// Only the first front definition is pushed into the view state with
			// UpdateColorBarViewBL. The tier 2 and back tabs are loaded with that same view state.
			if ( ca != null )
			{
				m_colorBarBL.UpdateColorBarViewBL(ca[0]);
				m_colorBarTabFrontTier1 = m_tabPageFactory.CreateScaledColorBarsTabPage();
				InitializeTabPage( m_colorBarTabFrontTier1, true );

				// FRONT TIER 2
				if ( ca.Length == 2 && ca[1] != null )
				{
					m_colorBarTabFrontTier2 = m_tabPageFactory.CreateScaledColorBarsTabPage();
					InitializeTabPage( m_colorBarTabFrontTier2, true, 2 );
				}
			}

			// BACK
			ColorBar.ColorBarDefinition[] cb = m_colorBarBL.GetColorBarDefinitions( false );
			// Back tabs are built only for a perfecting job. On other jobs both back fields stay
			// null even when back definitions exist.
			if ( cb != null && m_colorBarBL.IsPerfectingJob() )
			{
				m_colorBarTabBackTier1 = m_tabPageFactory.CreateScaledColorBarsTabPage();
				InitializeTabPage( m_colorBarTabBackTier1, false );

				// A second tier is built only when the array has exactly two entries and the
				// second one is non-null, so a one-entry array yields tier 1 only.
				if ( cb.Length == 2 && cb[1] != null )
				{
					// BACK Tier 2
					m_colorBarTabBackTier2 = m_tabPageFactory.CreateScaledColorBarsTabPage();
					InitializeTabPage( m_colorBarTabBackTier2, false, 2 );
				}
			}
		}
		
		/// <summary>
		/// Each tab is handled in its own try block. A tab that was never created throws here, and
		/// the empty catch lets the remaining tabs still be disabled.
		/// </summary>
		public void DisableAllTabControls()
		{
			try
			{
				m_colorBarTabBackTier1.DisableAllEditableControls();
			}
			catch (Exception)
			{
			}
			try
			{
				m_colorBarTabBackTier2.DisableAllEditableControls();
			}
			catch (Exception)
			{
			}
			try
			{
				m_colorBarTabFrontTier1.DisableAllEditableControls();
			}
			catch (Exception)
			{
			}
			try
			{
				m_colorBarTabFrontTier2.DisableAllEditableControls();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Setup must come before AddTabPage so the page is fully loaded and its events are wired
		/// before the dialog shows it.
		/// </summary>
		private void InitializeTabPage( PnlColorbarTabPage tab, bool bFront, int iTierNumber = 1 )
		{
			SetUpTabPage( tab, bFront, iTierNumber );
			AttachDelegatesToTabPage( bFront, iTierNumber  );
			m_dlgColorBars.AddTabPage( tab, GetTabPageName( bFront, iTierNumber ) );
		}

		private void SetUpTabPage( PnlColorbarTabPage tab, bool bFront, int iTierNumber = 1 )
		{
			// Limits the editable bar height to the range 2 to 20. Ink wells start unselectable
			// and the maximum key zone comes from the press.
			tab.SetColorBarHeightMaxAndMin( 20d, 2d );
			tab.AllowInkWellsToBeSelected(false);
			tab.SetMaximumKeyZone( m_colorBarBL.MaximumKeyOnPress.ToString() );
			ReloadTabPage( tab, bFront, iTierNumber );
		}

		/// <summary>
		/// Fills a tab from business logic state alone, so it serves both first setup and ResetJob.
		/// The tier number is one-based: tier 1 reads definition index 0 and tier 2 reads index 1,
		/// and an array shorter than the tier throws.
		/// </summary>
		private void ReloadTabPage( PnlColorbarTabPage tab, bool bFront, int iTierNumber = 1 )
		{
			ArrayList colorBarNames = m_colorBarBL.GetColorBarNames();
			string[] strColorBarNames = colorBarNames.ToArray( typeof( string ) ) as string[];
			ColorBar.ColorBarDefinition colorDef = m_colorBarBL.GetColorBarDefinitions( bFront )[iTierNumber-1];
			tab.SetColorBarTypes( strColorBarNames, colorDef.Name );

			tab.LoadInkWells( m_colorBarBL.GetIColorContainers( bFront ), m_colorBarBL.GetStartInkWellNum( bFront ) );

			// The bar is drawn from the segment stored for this side and tier, but the start and
			// end indexes are the shared ones held by the business logic.
			tab.LoadColorBar( m_colorBarBL.GetSelectedColorBarSegment( bFront, iTierNumber ),
				m_colorBarBL.GetInkWellsInterface( bFront ),
				m_colorBarBL.GetPaperColor( bFront ),
				m_colorBarBL.GetIllumOBS(),
				m_colorBarBL.StartIndex,
				m_colorBarBL.EndIndex,
				colorDef.ColorbarType);
			tab.LoadColorBarLocation( m_colorBarBL.GetColorBarLocation( bFront ) );
			// The Y position panel shows whether a Y position is already set for this side, which
			// is a per-side value shared by both tiers.
			UpdateTabPageYPositionPanel( tab, m_colorBarBL.IsColorBarYPositionSet( bFront ) );
			tab.ColorBarHeightSize = colorDef.Height;
		}

		private static void UpdateTabPageYPositionPanel( PnlColorbarTabPage tab, bool bIsYPositionEnabled )
		{
			tab.LoadColorBarYPos( bIsYPositionEnabled );
		}

		/// <summary>
		/// Maps side and tier to a resource key and returns the localized title. Front maps to TOP
		/// and back maps to BOTTOM, and any tier other than 1 gets the TIER 2 key.
		/// </summary>
		private static string GetTabPageName( bool bFront, int iTierNumber )
		{
			string strTabName;
			if ( bFront )
				if (iTierNumber == 1)
					strTabName = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("TOP");
				else
					strTabName = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("TOP TIER 2");
			else
				if (iTierNumber == 1)
				strTabName = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("BOTTOM");
			else
				strTabName = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("BOTTOM TIER 2");

			return strTabName;
		}

		/// <summary>
		/// Any tier other than 1 returns the tier 2 field, so tier 3 resolves to tier 2. The result
		/// is null when that tab was not created.
		/// </summary>
		private PnlColorbarTabPage GetTabPage( bool bFront, int iTierNumber )
		{
			if ( bFront )
				if (iTierNumber==1)
					return m_colorBarTabFrontTier1;
				else
					return m_colorBarTabFrontTier2;
			else
				if (iTierNumber==1)
					return m_colorBarTabBackTier1;
				else
					return m_colorBarTabBackTier2;
		}

		/// <summary>
		/// Uses the same tier rule as GetTabPage, so attach and detach always target the same
		/// field.
		/// </summary>
		private void AttachDelegatesToTabPage( bool bFront, int iTierNumber)
		{
			if ( bFront )
				if (iTierNumber == 1)
					AttachDelegatesToFrontTier1TabPage();
				else
					AttachDelegatesToFrontTier2TabPage();
			else
				if (iTierNumber == 1)
				AttachDelegatesToBackTier1TabPage();
			else
				AttachDelegatesToBackTier2TabPage();
		}
		private void DetachDelegatesToTabPage( bool bFront, int iTierNumber)
		{
			if ( bFront )
				if (iTierNumber == 1)
					DetachDelegatesToFrontTier1TabPage();
				else
					DetachDelegatesToFrontTier2TabPage();
			else
				if (iTierNumber == 1)
				DetachDelegatesToBackTier1TabPage();
			else
				DetachDelegatesToBackTier2TabPage();
		}

		#endregion

		#region Dialog Delegate management

		/// <summary>
		/// Cancel and Done both lead to CloseDialog. Done saves first when the user confirms.
		/// </summary>
		protected void AttachDelegatesToDialog()
		{
			m_dlgColorBars.CancelButtonClicked += new Action( CloseDialog );
			m_dlgColorBars.DoneButtonClicked += new Action( DoneDialog );
		}

		/// <summary>
		/// New delegate instances are enough to unsubscribe, because C# delegate equality compares
		/// target and method.
		/// </summary>
		protected void DetachDelegatesFromDialog()
		{
			m_dlgColorBars.CancelButtonClicked -= new Action( CloseDialog );
			m_dlgColorBars.DoneButtonClicked -= new Action( DoneDialog );
		}

		/// <summary>
		/// Gripper, tail and patch selection share handlers across tiers, since location and patch
		/// selection are not kept per tier. The remaining events go to per-tier wrappers that pass
		/// side and tier to the shared handlers.
		/// </summary>
		public void AttachDelegatesToFrontTier1TabPage()
		{
			if ( this.m_colorBarTabFrontTier1 != null )
			{
				this.m_colorBarTabFrontTier1.ColorBarTypeSelected += new Action<string>( SelectColorBarFront1 );
				this.m_colorBarTabFrontTier1.ResetButtonClicked += new Action( ResetJobFront1 );
				this.m_colorBarTabFrontTier1.FlopButtonClicked += new Action( FlopColorBarFront1 );
				this.m_colorBarTabFrontTier1.GripperButtonClicked += new Action( SelectGripperFront );
				this.m_colorBarTabFrontTier1.TailButtonClicked += new Action( SelectTailFront );
				this.m_colorBarTabFrontTier1.InkWellButtonClickedWithNoSelection += new Action<int, string, string>( SelectInkWellFront1 );
				this.m_colorBarTabFrontTier1.PatchSelected += new Action<int>( OnPatchSelected );
				this.m_colorBarTabFrontTier1.BarShifted += new Action<EBarDirection>( OnColorBarShiftedFront1 );
				this.m_colorBarTabFrontTier1.FullViewSelected += new Action<int, int>( OnFullViewSelectedFront1 );
				this.m_colorBarTabFrontTier1.UseYPositionCheckChanged += new Action<bool>( OnCBYPositionClickedFront1 );
				this.m_colorBarTabFrontTier1.ePatchHeightSizeDelegate += new Action<float>( OnPatchHeightClickedFront1 );
			}
		}
		public void AttachDelegatesToFrontTier2TabPage()
		{
			if ( this.m_colorBarTabFrontTier2 != null )
			{
				this.m_colorBarTabFrontTier2.ColorBarTypeSelected += new Action<string>( SelectColorBarFront2 );
				this.m_colorBarTabFrontTier2.ResetButtonClicked += new Action( ResetJobFront2 );
				this.m_colorBarTabFrontTier2.FlopButtonClicked += new Action( FlopColorBarFront2 );
				this.m_colorBarTabFrontTier2.GripperButtonClicked += new Action( SelectGripperFront );
				this.m_colorBarTabFrontTier2.TailButtonClicked += new Action( SelectTailFront );
				this.m_colorBarTabFrontTier2.InkWellButtonClickedWithNoSelection += new Action<int, string, string>( SelectInkWellFront2 );
				this.m_colorBarTabFrontTier2.PatchSelected += new Action<int>( OnPatchSelected );
				this.m_colorBarTabFrontTier2.BarShifted += new Action<EBarDirection>( OnColorBarShiftedFront2 );
				this.m_colorBarTabFrontTier2.FullViewSelected += new Action<int, int>( OnFullViewSelectedFront2 );
				this.m_colorBarTabFrontTier2.UseYPositionCheckChanged += new Action<bool>( OnCBYPositionClickedFront2 );
				this.m_colorBarTabFrontTier2.ePatchHeightSizeDelegate += new Action<float>( OnPatchHeightClickedFront2 );
			}
		}

		public void AttachDelegatesToBackTier1TabPage()
		{
			if ( this.m_colorBarTabBackTier1 != null )
			{
				this.m_colorBarTabBackTier1.ColorBarTypeSelected += new Action<string>( SelectColorBarBack1 );
				this.m_colorBarTabBackTier1.ResetButtonClicked += new Action( ResetJobBack1 );
				this.m_colorBarTabBackTier1.FlopButtonClicked += new Action( FlopColorBarBack1 );
				this.m_colorBarTabBackTier1.GripperButtonClicked += new Action( SelectGripperBack );
				this.m_colorBarTabBackTier1.TailButtonClicked += new Action( SelectTailBack );
				this.m_colorBarTabBackTier1.InkWellButtonClickedWithNoSelection += new Action<int, string, string>( SelectInkWellBack1 );
				this.m_colorBarTabBackTier1.PatchSelected += new Action<int>( OnPatchSelected );
				this.m_colorBarTabBackTier1.BarShifted += new Action<EBarDirection>( OnColorBarShiftedBack1 );
				this.m_colorBarTabBackTier1.FullViewSelected += new Action<int, int>( OnFullViewSelectedBack1 );
				this.m_colorBarTabBackTier1.UseYPositionCheckChanged += new Action<bool>( OnCBYPositionClickedBack1 );
				this.m_colorBarTabBackTier1.ePatchHeightSizeDelegate += new Action<float>( OnPatchHeightClickedBack1 );
			}
		}

		public void AttachDelegatesToBackTier2TabPage()
		{
			if ( this.m_colorBarTabBackTier2 != null )
			{
				this.m_colorBarTabBackTier2.ColorBarTypeSelected += new Action<string>( SelectColorBarBack2 );
				this.m_colorBarTabBackTier2.ResetButtonClicked += new Action( ResetJobBack2 );
				this.m_colorBarTabBackTier2.FlopButtonClicked += new Action( FlopColorBarBack2 );
				this.m_colorBarTabBackTier2.GripperButtonClicked += new Action( SelectGripperBack );
				this.m_colorBarTabBackTier2.TailButtonClicked += new Action( SelectTailBack );
				this.m_colorBarTabBackTier2.InkWellButtonClickedWithNoSelection += new Action<int, string, string>( SelectInkWellBack2 );
				this.m_colorBarTabBackTier2.PatchSelected += new Action<int>( OnPatchSelected );
				this.m_colorBarTabBackTier2.BarShifted += new Action<EBarDirection>( OnColorBarShiftedBack2 );
				this.m_colorBarTabBackTier2.FullViewSelected += new Action<int, int>( OnFullViewSelectedBack2 );
				this.m_colorBarTabBackTier2.UseYPositionCheckChanged += new Action<bool>( OnCBYPositionClickedBack2 );
				this.m_colorBarTabBackTier2.ePatchHeightSizeDelegate += new Action<float>( OnPatchHeightClickedBack2 );
			}
		}


		/// <summary>
		/// Must mirror the attach list one for one; an event left out here would keep this
		/// controller referenced by the tab after Dispose.
		/// </summary>
		public void DetachDelegatesToFrontTier1TabPage()
		{
			if ( this.m_colorBarTabFrontTier1 != null )
			{
				this.m_colorBarTabFrontTier1.ColorBarTypeSelected -= new Action<string>( SelectColorBarFront1 );
				this.m_colorBarTabFrontTier1.ResetButtonClicked -= new Action( ResetJobFront1 );
				this.m_colorBarTabFrontTier1.FlopButtonClicked -= new Action( FlopColorBarFront1 );
				this.m_colorBarTabFrontTier1.GripperButtonClicked -= new Action( SelectGripperFront );
				this.m_colorBarTabFrontTier1.TailButtonClicked -= new Action( SelectTailFront );
				this.m_colorBarTabFrontTier1.InkWellButtonClickedWithNoSelection -= new Action<int, string, string>( SelectInkWellFront1 );
				this.m_colorBarTabFrontTier1.PatchSelected -= new Action<int>( OnPatchSelected );
				this.m_colorBarTabFrontTier1.BarShifted -= new Action<EBarDirection>( OnColorBarShiftedFront1 );
				this.m_colorBarTabFrontTier1.FullViewSelected -= new Action<int, int>( OnFullViewSelectedFront1 );
				this.m_colorBarTabFrontTier1.UseYPositionCheckChanged -= new Action<bool>( OnCBYPositionClickedFront1 );
				this.m_colorBarTabFrontTier1.ePatchHeightSizeDelegate -= new Action<float>( OnPatchHeightClickedFront1 );
			}
		}

		public void DetachDelegatesToFrontTier2TabPage()
		{
			if ( this.m_colorBarTabFrontTier2 != null )
			{
				this.m_colorBarTabFrontTier2.ColorBarTypeSelected -= new Action<string>( SelectColorBarFront2 );
				this.m_colorBarTabFrontTier2.ResetButtonClicked -= new Action( ResetJobFront2 );
				this.m_colorBarTabFrontTier2.FlopButtonClicked -= new Action( FlopColorBarFront2 );
				this.m_colorBarTabFrontTier2.GripperButtonClicked -= new Action( SelectGripperFront );
				this.m_colorBarTabFrontTier2.TailButtonClicked -= new Action( SelectTailFront );
				this.m_colorBarTabFrontTier2.InkWellButtonClickedWithNoSelection -= new Action<int, string, string>( SelectInkWellFront2 );
				this.m_colorBarTabFrontTier2.PatchSelected -= new Action<int>( OnPatchSelected );
				this.m_colorBarTabFrontTier2.BarShifted -= new Action<EBarDirection>( OnColorBarShiftedFront2 );
				this.m_colorBarTabFrontTier2.FullViewSelected -= new Action<int, int>( OnFullViewSelectedFront2 );
				this.m_colorBarTabFrontTier2.UseYPositionCheckChanged -= new Action<bool>( OnCBYPositionClickedFront2 );
				this.m_colorBarTabFrontTier2.ePatchHeightSizeDelegate -= new Action<float>( OnPatchHeightClickedFront2 );
			}
		}

		public void DetachDelegatesToBackTier1TabPage()
		{
			if ( this.m_colorBarTabBackTier1 != null )
			{
				this.m_colorBarTabBackTier1.ColorBarTypeSelected -= new Action<string>( SelectColorBarBack1 );
				this.m_colorBarTabBackTier1.ResetButtonClicked -= new Action( ResetJobBack1 );
				this.m_colorBarTabBackTier1.FlopButtonClicked -= new Action( FlopColorBarBack1 );
				this.m_colorBarTabBackTier1.GripperButtonClicked -= new Action( SelectGripperBack );
				this.m_colorBarTabBackTier1.TailButtonClicked -= new Action( SelectTailBack );
				this.m_colorBarTabBackTier1.InkWellButtonClickedWithNoSelection -= new Action<int, string, string>( SelectInkWellBack1 );
				this.m_colorBarTabBackTier1.PatchSelected -= new Action<int>( OnPatchSelected );
				this.m_colorBarTabBackTier1.BarShifted -= new Action<EBarDirection>( OnColorBarShiftedBack1 );
				this.m_colorBarTabBackTier1.FullViewSelected -= new Action<int, int>( OnFullViewSelectedBack1 );
				this.m_colorBarTabBackTier1.UseYPositionCheckChanged -= new Action<bool>( OnCBYPositionClickedBack1 );
				this.m_colorBarTabBackTier1.ePatchHeightSizeDelegate -= new Action<float>( OnPatchHeightClickedBack1 );
			}
		}

		public void DetachDelegatesToBackTier2TabPage()
		{
			if ( this.m_colorBarTabBackTier2 != null )
			{
				this.m_colorBarTabBackTier2.ColorBarTypeSelected -= new Action<string>( SelectColorBarBack2 );
				this.m_colorBarTabBackTier2.ResetButtonClicked -= new Action( ResetJobBack2 );
				this.m_colorBarTabBackTier2.FlopButtonClicked -= new Action( FlopColorBarBack2 );
				this.m_colorBarTabBackTier2.GripperButtonClicked -= new Action( SelectGripperBack );
				this.m_colorBarTabBackTier2.TailButtonClicked -= new Action( SelectTailBack );
				this.m_colorBarTabBackTier2.InkWellButtonClickedWithNoSelection -= new Action<int, string, string>( SelectInkWellBack2 );
				this.m_colorBarTabBackTier2.PatchSelected -= new Action<int>( OnPatchSelected );
				this.m_colorBarTabBackTier2.BarShifted -= new Action<EBarDirection>( OnColorBarShiftedBack2 );
				this.m_colorBarTabBackTier2.FullViewSelected -= new Action<int, int>( OnFullViewSelectedBack2 );
				this.m_colorBarTabBackTier2.UseYPositionCheckChanged -= new Action<bool>( OnCBYPositionClickedBack2 );
				this.m_colorBarTabBackTier2.ePatchHeightSizeDelegate -= new Action<float>( OnPatchHeightClickedBack2 );
			}
		}
		
		#endregion

		#region Ink Well related
		private int GetInkWellNumberSelected( bool bFront, int iTierNumber )
		{
			if ( bFront )
				if (iTierNumber == 1)
					return m_iInkWellNumberSelectedFrontTier1;
				else
					return m_iInkWellNumberSelectedFrontTier2;
			else
				if (iTierNumber == 1)
					return m_iInkWellNumberSelectedBackTier1;
				else
					return m_iInkWellNumberSelectedBackTier2;
		}

		/// <summary>
		/// Changes only the tab's highlight and leaves the business logic alone. NOT_SELECTED (-1)
		/// returns at once.
		/// </summary>
		protected virtual void UnSelectedCurrentlySelectedInkWell( PnlColorbarTabPage tab, int iInkWellNumerSelected )
		{
			// Only do something if an ink well has been selected
			if ( iInkWellNumerSelected == NOT_SELECTED )
				return;

			// UI Only work
			tab.SelectInkWell( iInkWellNumerSelected, false );

		}

		#endregion

		#region Updating Colorbars Related
		/// <summary>
		/// Removes the patch highlight on the tab using the stored segment for that side and tier
		/// plus the shared indexes, then clears the selection in the business logic. The tab must
		/// exist, otherwise this throws.
		/// </summary>
		public virtual void ClearPatch( bool bFront, int iTierNumber )
		{
			PnlColorbarTabPage _tab = GetTabPage( bFront, iTierNumber );
			_tab.UnSelect( m_colorBarBL.GetSelectedColorBarSegment( bFront, iTierNumber ), m_colorBarBL.GetInkWellsInterface( bFront ), m_colorBarBL.StartIndex, m_colorBarBL.EndIndex );
			m_colorBarBL.DeselectPatch();
		}

		/// <summary>
		/// Redraws the selection window from the shared patch count and start and end indexes, so
		/// shift and full view changes show on whichever tab raised them.
		/// </summary>
		public void UpdateView( PnlColorbarTabPage tab )
		{
			tab.ShowSelection( m_colorBarBL.GetNumberOfPatchesInCurrentColorBar(), m_colorBarBL.StartIndex, m_colorBarBL.EndIndex );
		}

		#endregion

		#region Color Bar Buttons interaction
		private void SelectColorBarFront1( string strColorBarTypeName )
		{
			SelectColorBar( true, 1, strColorBarTypeName );
		}
		private void SelectColorBarBack1( string strColorBarTypeName )
		{
			SelectColorBar( false, 1, strColorBarTypeName );
		}
		private void SelectColorBarFront2( string strColorBarTypeName )
		{
			SelectColorBar( true, 2, strColorBarTypeName );
		}
		private void SelectColorBarBack2( string strColorBarTypeName )
		{
			SelectColorBar( false, 2, strColorBarTypeName );
		}
		/// <summary>
		/// Loads the named definition, stores it for this side and tier, and makes it the current
		/// view before shifting. The shift must run before the reload, because an ink bump shift
		/// can move the start and end indexes that LoadColorBar then reads.
		/// </summary>
		private void SelectColorBar( bool bFront, int iTierNumber, string strColorBarTypeName )
		{
			PnlColorbarTabPage					_tab = GetTabPage( bFront, iTierNumber );
			try
			{
				ColorBar.ColorBarDefinition		_colorBarDef = m_colorBarBL.LoadColorBar( strColorBarTypeName );
				m_colorBarBL.SetColorBarDefinition( _colorBarDef, bFront, iTierNumber );
				m_colorBarBL.UpdateColorBarViewBL(_colorBarDef);
				
				// Ink bump may affect the start index and end index.
				if ( m_inkShiftOptions.GetInkBumpEnabled(ApplicationOptions.IsBelrero()) )
				{
					m_colorBarBL.ShiftColorBar( bFront, iTierNumber );
				}
				
				_tab.LoadInkWells( m_colorBarBL.GetIColorContainers( bFront ), m_colorBarBL.GetStartInkWellNum( bFront ) );

				_tab.LoadColorBar( _colorBarDef.ColorBarSegment,
					m_colorBarBL.GetInkWellsInterface( bFront ),
					m_colorBarBL.GetPaperColor( bFront ),
					m_colorBarBL.GetIllumOBS(),
					m_colorBarBL.StartIndex,
					m_colorBarBL.EndIndex,
					_colorBarDef.ColorbarType);
				// The height shown now comes from the new definition, so any earlier height edit
				// for this side is dropped from the tracker while the side itself is marked
				// modified.
				_tab.ColorBarHeightSize = _colorBarDef.Height;
				m_dlgColorBarsChangeTracker.SetColorBarModificationsMade( bFront );
				m_dlgColorBarsChangeTracker.ResetColorBarHeightModificationsMade( bFront );
			}
			catch ( Exception caught )
			{
				// A failed load shows an error and leaves the tab and tracker as they were before
				// the call, although business logic calls made before the failure are not undone.
				m_shower.PopupErrorMessageBox( caught );
			}
		}

		#endregion

		#region Reset Color Bar Related
		private void ResetJobFront1()
		{
			ResetJob( true, 1 );
		}
		private void ResetJobBack1()
		{
			ResetJob( false, 1 );
		}
		private void ResetJobFront2()
		{
			ResetJob( true, 2 );
		}
		private void ResetJobBack2()
		{
			ResetJob( false, 2 );
		}
		/// <summary>
		/// Handlers are detached while the page is reloaded so that events the page raises during
		/// the reload do not reach this controller. The finally block reattaches them whether or
		/// not the reset throws.
		/// </summary>
		private void ResetJob( bool bFront, int iTierNumber )
		{
			try
			{
				DetachDelegatesToTabPage( bFront, iTierNumber  );
				// The job for this side and tier is reset before the per-bar settings, and both
				// happen before ReloadTabPage so the reload shows the restored state.
				m_colorBarBL.ResetJobForASide( bFront, iTierNumber );
				PnlColorbarTabPage tab = GetTabPage( bFront, iTierNumber );
				m_colorBarBL.ResetSingleColorBarSettings(bFront, iTierNumber);
				ReloadTabPage( tab, bFront, iTierNumber );
				ClearPatch( bFront, iTierNumber ); // To blue out the patches
				// Both flags for the side are cleared, even though the other tier on the same side
				// may still have its own edits.
				m_dlgColorBarsChangeTracker.ResetColorBarModificationsMadeFor( bFront );
				m_dlgColorBarsChangeTracker.ResetColorBarHeightModificationsMade( bFront );
			}
			catch ( Exception caught )
			{
				m_shower.PopupErrorMessageBox( caught );
			}
			finally
			{
				AttachDelegatesToTabPage( bFront, iTierNumber );
			}
		}

		#endregion

		#region Flop Color Bar related
		private void FlopColorBarFront1()
		{
			FlopColorBar( true ,1 );
		}
		private void FlopColorBarBack1()
		{
			FlopColorBar( false, 1 );
		}
		private void FlopColorBarFront2()
		{
			FlopColorBar( true, 2 );
		}
		private void FlopColorBarBack2()
		{
			FlopColorBar( false, 2 );
		}
		/// <summary>
		/// Flipping is done in the business logic, which clears the patch highlight. The tab is not
		/// reloaded here.
		/// </summary>
		private void FlopColorBar( bool bFront, int iTierNumber )
		{
			try
			{
				m_colorBarBL.FlopColorBar( bFront, iTierNumber );
				m_dlgColorBarsChangeTracker.SetColorBarModificationsMade( bFront );
				ClearPatch( bFront, iTierNumber );
				return;
			}
			catch ( Exception caught )
			{
				m_shower.PopupErrorMessageBox( caught );
			}
		}
		#endregion

		#region Gripper and Tail related
		private void SelectGripperFront()
		{
			SelectGripper( true );
		}

		private void SelectGripperBack()
		{
			SelectGripper( false );
		}

		/// <summary>
		/// Location is stored per side, so both tiers of a side share it. The side is marked
		/// modified only on a real change: with Gripper current, clicking Gripper does nothing and
		/// clicking Tail stores the new location and sets the flag.
		/// </summary>
		private void SelectGripperTail( bool bFront, EColorbarLocation colorBarLoc )
		{
			try
			{
				EColorbarLocation prevLocation = m_colorBarBL.GetColorBarLocation( bFront );
				if ( colorBarLoc != prevLocation )
				{
					m_colorBarBL.SetColorBarLocation( bFront, colorBarLoc );
					m_dlgColorBarsChangeTracker.SetColorBarModificationsMade( bFront );
				}
			}
			catch ( Exception caught )
			{
				m_shower.PopupErrorMessageBox( caught );
			}
		}

		private void SelectGripper( bool bFront )
		{
			SelectGripperTail( bFront, EColorbarLocation.ELoc_Gripper );
		}

		private void SelectTailFront()
		{
			SelectTail( true );
		}

		private void SelectTailBack()
		{
			SelectTail( false );
		}
		
		private void SelectTail( bool bFront )
		{
			SelectGripperTail( bFront, EColorbarLocation.ELoc_Tail );
		}

		#endregion

		/// <summary>
		/// Detaches every handler before closing so the closing form raises nothing into this
		/// controller.
		/// </summary>
		private void CloseDialog()
		{
			Dispose();
			
			((Form)m_dlgColorBars).Close();
		}

		/// <summary>
		/// With no modifications, result stays Yes, and the save branch then only updates XY
		/// tracking and, if the Y position changed, the definitions. With modifications, the user
		/// may be asked twice: first about fewer ink wells, then whether to save.
		/// </summary>
		private void DoneDialog()
		{
			try
			{
				DialogResult result = DialogResult.Yes;
				bool hasChangedBeenMade = m_dlgColorBarsChangeTracker.HasAnyColorBarModificationsBeenMade;
				if ( hasChangedBeenMade )
				{
					// Answering No to the ink well warning returns at once and leaves the dialog
					// open for more editing.
					if ( m_colorBarBL.HasFewerUniqueInkWellsThanOriginal && m_shower.PopupYesNoMessageBox( ResourceBundlePressTool.GetResourceBundlePressTool().GetString("The edited colorbar has fewer inkwells than it is defined for, which may indicate a mistake in editing.  Are you sure you want to proceed with saving?  Choose NO to correct your changes."), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Save Color Bars") ) == false )
					{
						// warn user that there is a problem with defining the colorbar, and ask them to proceed if that's intended.
						return;
					}
					// Yes saves, No closes without saving, and Cancel keeps the dialog open.
					result = m_shower.PopupYesNoCancelMessageBox( ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Saving changes will result in removing your sheets."), ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Save Color Bars") );
				}
				if ( result == DialogResult.Yes )
				{
					m_shower.HourglassVisible = true;

					// XY tracking is updated on every confirmed close, whether or not any color
					// bar was modified.
					m_colorBarBL.UpdateXYManualTracking();

					// Only a full save marks the dialog OK. A Y position only update closes
					// without setting a result here.
					if ( hasChangedBeenMade )
					{
						m_colorBarBL.SaveResults();
						((Form)m_dlgColorBars).DialogResult = DialogResult.OK;
					}
					else if ( m_colorBarBL.HasColorBarYPositionChanged() )
					{
						m_colorBarBL.UpdateColorBarDefinitions();
					}

					CloseDialog();
					// The hourglass is hidden only after a successful save and close. If
					// SaveResults throws, the error box is shown with the hourglass still on.
					m_shower.HourglassVisible = false;
				}
				else if ( result == DialogResult.No )
				{
					((Form)m_dlgColorBars).DialogResult = DialogResult.Cancel;
					// The Cancel result is set before closing so the caller can tell the user
					// declined to save.
					CloseDialog();
				}
				else // DialogResult.Cancel
				{
					// Do nothing
				}
			}
			catch ( Exception caught )
			{
				m_shower.PopupErrorMessageBox( caught );
			}
		}

		#region Patch related
		/// <summary>
		/// All four tabs share this handler, because the business logic keeps a single selected
		/// patch rather than one per tab.
		/// </summary>
		private void OnPatchSelected( int patchNumber )
		{
			try
			{
				m_colorBarBL.SelectPatch( patchNumber );
			}
			catch ( Exception caught )
			{
				m_shower.PopupErrorMessageBox( caught );
			}
		}
		protected void SelectInkWellFront1(int iInkWellNumber, string strColorName, string strColorGroupName)
		{
			SelectInkWell(true, 1, iInkWellNumber, strColorName, strColorGroupName);
		}
		protected void SelectInkWellBack1(int iInkWellNumber, string strColorName, string strColorGroupName)
		{
			SelectInkWell(false, 1, iInkWellNumber, strColorName, strColorGroupName);
		}
		protected void SelectInkWellFront2(int iInkWellNumber, string strColorName, string strColorGroupName)
		{
			SelectInkWell(true, 2, iInkWellNumber, strColorName, strColorGroupName);
		}
		protected void SelectInkWellBack2(int iInkWellNumber, string strColorName, string strColorGroupName)
		{
			SelectInkWell(false, 2, iInkWellNumber, strColorName, strColorGroupName);
		}
		/// <summary>
		/// Ignored unless a patch is selected and editable for this side and tier. Otherwise the
		/// click is silently dropped.
		/// </summary>
		protected void SelectInkWell(bool bFront, int iTierNumber, int iInkWellNumber, string strColorName, string strColorGroupName)
		{
			try
			{
				int patchIndexSelected = m_colorBarBL.SelectedPatchIndex;
				if ( m_colorBarBL.IsPatchSelected() && m_colorBarBL.IsPatchEditable( bFront, iTierNumber, patchIndexSelected) )
				{
					PnlColorbarTabPage tab = GetTabPage( bFront, iTierNumber );
					int inkWellNumberSelected = GetInkWellNumberSelected( bFront, iTierNumber );
					UnSelectedCurrentlySelectedInkWell( tab, inkWellNumberSelected );
					inkWellNumberSelected = iInkWellNumber;
					// The well is highlighted, assigned to the selected patch in the business
					// logic, and then unhighlighted by the second call with the same number.
					// ClearPatch then removes the patch selection, so the next ink well click
					// needs a new patch.
					tab.SelectInkWell( inkWellNumberSelected, true );
					m_colorBarBL.SelectInkWell( bFront, iTierNumber, iInkWellNumber );
					UnSelectedCurrentlySelectedInkWell( tab, inkWellNumberSelected );
					ClearPatch( bFront, iTierNumber );
					m_dlgColorBarsChangeTracker.SetColorBarModificationsMade( bFront );
				}
			}
			catch ( Exception caught )
			{
				m_shower.PopupErrorMessageBox( caught );
			}
		}
		#endregion

		#region Shift Color Bar
		private void OnColorBarShiftedFront1( EBarDirection direction )
		{
			OnColorBarShifted( true, 1, direction );
		}
		private void OnColorBarShiftedFront2( EBarDirection direction )
		{
			OnColorBarShifted( true, 2, direction );
		}
		private void OnColorBarShiftedBack1( EBarDirection direction )
		{
			OnColorBarShifted( false, 1, direction );
		}
		private void OnColorBarShiftedBack2( EBarDirection direction )
		{
			OnColorBarShifted( false, 2, direction );
		}
		/// <summary>
		/// Only Left and Right move the shared indexes. Any other direction skips the shift, but
		/// the view is still redrawn.
		/// </summary>
		private void OnColorBarShifted( bool bFront, int iTierNumber, EBarDirection direction )
		{
			try
			{
				switch ( direction )
				{
					case EBarDirection.EDir_Left:
						m_colorBarBL.ShiftLeft();
						break;
					case EBarDirection.EDir_Right:
						m_colorBarBL.ShiftRight();
						break;
				}

				UpdateView( GetTabPage( bFront, iTierNumber ) );
				return;
			}
			catch ( Exception caught )
			{
				m_shower.PopupErrorMessageBox( caught );
			}
		}
		#endregion

		#region FullView related
		private void OnFullViewSelectedFront1( int start, int end )
		{
			OnFullViewSelected( m_colorBarTabFrontTier1, start, end );
		}
		private void OnFullViewSelectedFront2( int start, int end )
		{
			OnFullViewSelected( m_colorBarTabFrontTier2, start, end );
		}
		private void OnFullViewSelectedBack1( int start, int end )
		{
			OnFullViewSelected( m_colorBarTabBackTier1, start, end );
		}
		private void OnFullViewSelectedBack2( int start, int end )
		{
			OnFullViewSelected( m_colorBarTabBackTier2, start, end );
		}
		/// <summary>
		/// The start and end from the tab become the shared selection first, and UpdateView then
		/// draws it on the same page.
		/// </summary>
		private void OnFullViewSelected( PnlColorbarTabPage page, int start, int end )
		{
			try
			{
				m_colorBarBL.Select( start, end );
				UpdateView( page );
			}
			catch ( Exception caught )
			{
				m_shower.PopupErrorMessageBox( caught );
			}
		}
		#endregion

		#region Patch Height related
		private void OnPatchHeightClickedFront1( float fPatchHeight )
		{
			OnPatchHeightSizeClicked( true, fPatchHeight, 1 );
		}
		private void OnPatchHeightClickedFront2( float fPatchHeight )
		{
			OnPatchHeightSizeClicked( true, fPatchHeight, 2 );
		}
		private void OnPatchHeightClickedBack1( float fPatchHeight )
		{
			OnPatchHeightSizeClicked( false, fPatchHeight, 1 );
		}
		private void OnPatchHeightClickedBack2( float fPatchHeight )
		{
			OnPatchHeightSizeClicked( false, fPatchHeight, 2 );
		}

		/// <summary>
		/// The height flag is set before the business logic call, so it stays set even if
		/// SetColorBarHeight throws. This handler has no try block, so such an exception goes back
		/// to the tab that raised the event.
		/// </summary>
		private void OnPatchHeightSizeClicked( bool bFront, float fPatchHeight, int iTier )
		{
			m_dlgColorBarsChangeTracker.SetColorBarHeightModificationsMade( bFront );
			m_colorBarBL.SetColorBarHeight( bFront, fPatchHeight, iTier );
		}
		#endregion
		#region CB Y Position
		/// <summary>
		/// Works as a toggle driven by business logic state, not by the checkbox value. When no Y
		/// position is set, a measurement is launched with the dialog as owner, and the position is
		/// enabled only if it succeeds. When one is set, it is turned off.
		/// </summary>
		private void OnCBYPositionClicked(bool bIsFront, int iTier)
		{
			try
			{
				if ( ! m_colorBarBL.IsColorBarYPositionSet( bIsFront ) )
				{
					// Try to measure the max and min
					if ( m_colorBarBL.LaunchXYPosition( bIsFront, m_dlgColorBars ) )
					{
						m_colorBarBL.SetColorBarYPositionEnabled( bIsFront, true );
					}
					else
					{
						m_colorBarBL.SetColorBarYPositionEnabled( bIsFront, false );
					}
				}
				else
				{
					m_colorBarBL.SetColorBarYPositionEnabled( bIsFront, false );
				}
				// The panel is refreshed from the business logic, so a failed or cancelled
				// measurement shows the checkbox unchecked again.
				UpdateTabPageYPositionPanel( GetTabPage( bIsFront, iTier ), m_colorBarBL.IsColorBarYPositionSet( bIsFront ) );
			}
			catch ( Exception caught )
			{
				m_shower.PopupErrorMessageBox( caught );
			}
		}

		/// <summary>
		/// The wasChecked value is ignored; the current state comes from the business logic.
		/// </summary>
		private void OnCBYPositionClickedFront1(bool wasChecked)
		{
			OnCBYPositionClicked(true,1);
		}

		private void OnCBYPositionClickedFront2(bool wasChecked)
		{
			OnCBYPositionClicked(true,2);
		}

		private void OnCBYPositionClickedBack1(bool wasChecked)
		{
			OnCBYPositionClicked(false,1);
		}

		private void OnCBYPositionClickedBack2(bool wasChecked)
		{
			OnCBYPositionClicked(false,2);
		}

		#endregion

	}
}
