/*
 * Declares the view contract for a delta E information display. Callers push L, a, b, C, h and
 * delta E rows, the target tolerances, the zone number, and the sheet, job, ink and library labels
 * into it. The view reports next, previous and print requests back through delegates registered
 * with its listener methods.
 */
using ATSIICore;
using ATSIICore.TargetTolerance;
using System.Windows.Forms;

namespace ATSII.DeltaEInfo
{
	public delegate void OnNext();
	public delegate void OnPrevious();
	public delegate void OnPlus();
	public delegate void OnMinus();
	public delegate void OnPrint();

	public interface IDEInfo
	{
		void Set_L(InfoDataRow info);
		void Set_a(InfoDataRow info);
		void Set_b(InfoDataRow info);
		void Set_C(InfoDataRow info);
		void Set_h(InfoDataRow info);
		void Set_DE(InfoDataRow info);
		void Set_Tolerance(TarTolData tarTolerance);
		void SetZoneNumber(int iZoneNumber);
		bool PrintSelected { set; }
		void AddOnNextListener(OnNext listener);
		void RemoveOnNextListener(OnNext listener);
		void AddOnPreviousListener(OnPrevious listener);
		void RemoveOnPreviousListener(OnPrevious listener);
		void AddOnPrintListener(OnPrint listener);
		
		void SetSheetNumber(string sheetNumber);
		void SetJobName(string jobName);
		void SetProject(string project);
		void SetSheetSide(string sheetSide);
		void SetInkName(string inkName);
		void SetLibName(string library);
		Control GetPrintControl();
		/// <summary>
		/// The two k values are the lightness and chroma weights of the CMC delta E formula. They
		/// are passed together with the chosen calculation mode.
		/// </summary>
		void SetDEInfo(EDeltaECalculation deltaECalculation, double klValueForDeltaECMC, double kcValueForDeltaECMC);
		bool XRGALogoVisible { set; }
	}
}
