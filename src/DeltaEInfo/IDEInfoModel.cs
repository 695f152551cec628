/*
 * Declares the data side of the delta E display. Collectors are registered under an attribute type
 * and patch signature key, and IsZoneAvailable tells whether a key and zone can be loaded with
 * LoadDECollector. Sheet position, job labels and the delta E calculation mode are kept as
 * properties.
 */
using ATSIICore;
using System;

namespace ATSII.DeltaEInfo
{
	public interface IDEInfoModel
	{
		void ClearMap();
		void ClearValues();
		void AddDECollector(TEAttributeTypeAndTPatchSignature tEAttrAndTps, DECollector collector);
		bool IsZoneAvailable(TEAttributeTypeAndTPatchSignature tEAttrAndTps, int iZoneNumber);
		void LoadDECollector(TEAttributeTypeAndTPatchSignature tEAttrAndTps, int iZoneNumber);
		void OnSheetsModelBroadcastLoadSheet(DateTime timeStamp, ATSIICore.Sheets.ESheetState sheetState, int iCurrentSheetNumber, int iNumberOfSheets);

		int CurrentSheet { get; }
		int NumberOfSheets { get; }
		string JobName { get; set; }
		string Project { get; set; }
		bool IsSheetFront { get; set; }
		bool IsPerfecting { get; set; }
		EDeltaECalculation DeltaECalculation { get; set; }
	}
}
