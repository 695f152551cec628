/*
 * Connects a Delta-E view to the model and to the collector of the chosen zone. The constructor
 * registers Next, Previous and Print handlers on the view and then fills every field from the
 * collector's current zone, so a zone must already be selected. Next and Previous move the zone
 * and refill the view, and Print sends the view's print control to the printer. Errors raised
 * inside a handler are shown in an error box instead of leaving the handler.
 */
namespace ATSII.DeltaEInfo
{
    using ATSIICore;
    using ATSIICore.Util;

    using GenericGUI;

	using System;

	using AlraLio.ColorEnumerations;
	using AlraLio.Utility.Printing;


	public class DEInfoController
	{
		#region Data

		private readonly IDEInfo        m_view;
		private readonly IDEInfoModel   m_model;
        private readonly Shower m_shower;
		private readonly IDECollector   m_dECollector;
		private readonly ControlPrinter m_printer;
        private readonly PressToolOptionsFromIniFile _pressToolOptions;
        private readonly DeviceMeasurementCondition          _measCond;


		#endregion

		#region Construction

		/// <summary>
		/// pressToolOptions and measCond are not checked here; both are read each time UpdateView
		/// fills the view.
		/// </summary>
		public DEInfoController(
			IDEInfo view,
			IDEInfoModel model,
            Shower shower,
			IDECollector collector,
			ControlPrinter printer,
            PressToolOptionsFromIniFile pressToolOptions,
            DeviceMeasurementCondition measCond )
		{
			if( view == null )
			{
				throw new System.ArgumentNullException( "view" );
			}
			if( model == null )
			{
				throw new System.ArgumentNullException( "model" );
			}
            if (shower == null)
            {
				throw new System.ArgumentNullException( "shower" );
            }
			if( collector == null )
			{
				throw new System.ArgumentNullException( "collector" );
			}
			if( printer == null )
			{
				throw new System.ArgumentNullException( "printer" );
			}
			
			m_view       = view;
			m_model      = model;
            m_shower     = shower;
			m_dECollector= collector;
			m_printer    = printer;
            _pressToolOptions = pressToolOptions;
            _measCond = measCond;
			AttachListeners();
			UpdateView();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Reads the current zone's info table once, then copies its L, a, b, C, h and Delta-E rows
		/// into the view, followed by the tolerance, zone, ink, library, job, project, sheet side
		/// and sheet number. The collector throws when no zone is current.
		/// </summary>
		private void UpdateView()
		{
			InfoDataTable data = m_dECollector.GetCurrentInfoDataTable();
            m_view.SetDEInfo( _pressToolOptions.GetDeltaECalculation(), _pressToolOptions.GetKLValueForDeltaECMC(), _pressToolOptions.GetKCValueForDeltaECMC() );
			m_view.Set_L( data.GetCurrent_L_InfoDataRow() );
			m_view.Set_a( data.GetCurrent_a_InfoDataRow() );
			m_view.Set_b( data.GetCurrent_b_InfoDataRow() );
			m_view.Set_C( data.GetCurrent_C_InfoDataRow() );
			m_view.Set_h( data.GetCurrent_h_InfoDataRow() );
			m_view.Set_DE( data.GetCurrent_DE_InfoDataRow() );
			// The tolerance stored for the zone is narrowed to the data for this dialog's
			// measurement condition.
			m_view.Set_Tolerance( m_dECollector.GetCurrentTolarance().TarTolDataForMeasurementCondition(_measCond) );

			m_view.SetZoneNumber( m_dECollector.GetCurrentZoneNumber() );
            m_view.SetInkName(m_dECollector.GetColorName());
            m_view.SetLibName(m_dECollector.GetColorGroup());
			m_view.SetJobName( m_model.JobName );
			m_view.SetProject( m_model.Project );
			SetDEViewSheetSide();
			m_view.SetSheetNumber( m_model.CurrentSheet.ToString() );
			m_view.XRGALogoVisible = data.CalSpaceType == ECalSpaceType.XRGA;
		}

		/// <summary>
		/// Only a perfecting job shows a side: the resource string TOP for the front and BOTTOM for
		/// the back. Otherwise the side is left blank.
		/// </summary>
		private void SetDEViewSheetSide()
		{
			// +++ If pefecting
			if( m_model.IsPerfecting )
			{
				// +++ Front
				if(	m_model.IsSheetFront )
				{
                    m_view.SetSheetSide(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("TOP"));
				}
				// +++ Back
				else
				{
                    m_view.SetSheetSide(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("BOTTOM"));
				}
			}
			else
			{
				// Set NONE
				m_view.SetSheetSide( "" );
			}
		}

		private void AttachListeners()
		{
			m_view.AddOnNextListener    ( new OnNext    ( NextFired     ) );
			m_view.AddOnPreviousListener( new OnPrevious( PreviousFired ) );
			m_view.AddOnPrintListener   ( new OnPrint   ( PrintFired    ) );
		}

		private void NextFired()
		{
			try
			{
				// The view is refilled only when the zone moved. Next wraps around, so with zones
				// 1, 3 and 5 and zone 5 current it returns true and selects 1, while a single zone
				// returns false and nothing is redrawn.
				if(	m_dECollector.Next() )
				{
					UpdateView();
				}
			}
			catch( System.Exception e )
			{
                m_shower.PopupErrorMessageBox(e);
			}
		}

		private void PreviousFired()
		{
			try
			{
				// Previous walks the same sorted zones in reverse, so from zone 1 of 1, 3 and 5 it
				// wraps to 5.
				if(	m_dECollector.Previous() )
				{
					UpdateView();
				}
			}
			catch( System.Exception e )
			{
			    m_shower.PopupErrorMessageBox(e);
			}
		}

        private void PrintFired()
        {
            try
            {
                m_printer.PrintFitToPage(m_view.GetPrintControl(), false);
            }
            catch (System.Exception e)
            {
                m_shower.PopupErrorMessageBox(e);
            }
            finally
            {
                // The print selection in the view is cleared whether printing succeeded or failed.
                m_view.PrintSelected = false;
            }
        }
		#endregion
	}
}
