/*
 * Gathers paper patch measurements from each color bar segment and works out which paper
 * reflectance data or paper density to use for a major calculated element. After OnNewMeasurement
 * resets state, segments arrive through OnReceiveColorBarSegment. Each non-dud paper patch is fed,
 * by position and zone, into five ClosestElementCalculator instances: one for each density
 * response and one holding the whole ColorData. The getters query the matching calculator. They
 * fall back to the job paper from IPaperRefls when the job always uses it, or when all elements
 * are in and nothing was found. SetReceiverParam must run before any getter that can reach that
 * fallback.
 */
using System;
using System.Collections;

using AlraLio.ColorMath;
using AlraLio.ColorEnumerations;
using ColorBar;
using ATSIICore;
using ATSIICore.Jobs;

namespace ATSII
{
	public class PaperCalculator : IClosestPaperPatchCalculator
	{
		#region Helpers

		/// <summary>
		/// This is an aggregator and calculator of the paper refls value
		/// at thius major element.
		/// </summary>
		protected IPaperRefls m_IPaperRefls;
		/// <summary>
		/// Raw ColorData of every non-dud paper patch in the current measurement, in arrival order;
		/// emptied by OnNewMeasurement.
		/// </summary>
		protected System.Collections.ArrayList m_arrPaperColorData = new System.Collections.ArrayList();
		/// <summary>
		/// Each response calculator stores one double density per paper patch, so its lookup yields
		/// a list of doubles that GetClosestPaperPatchDensity copies into an array.
		/// </summary>
		protected ClosestElementCalculator m_PaperPatchClosestElementCalculatorCyanResponse = new ClosestElementCalculator(1, new ATSII.AverageCalculator.DoubleAverageCalculator());
		protected ClosestElementCalculator m_PaperPatchClosestElementCalculatorMagentaResponse = new ClosestElementCalculator(1, new ATSII.AverageCalculator.DoubleAverageCalculator());
		protected ClosestElementCalculator m_PaperPatchClosestElementCalculatorYellowResponse = new ClosestElementCalculator(1, new ATSII.AverageCalculator.DoubleAverageCalculator());
		protected ClosestElementCalculator m_PaperPatchClosestElementCalculatorVisualResponse = new ClosestElementCalculator(1, new ATSII.AverageCalculator.DoubleAverageCalculator());
		/// <summary>
		/// Stores whole ColorData values instead of densities; GetClosestPaperPatchColorData
		/// returns the first entry of its lookup.
		/// </summary>
		protected ClosestElementCalculator m_PaperPatchClosestElementCalculatorRefls = new ClosestElementCalculator(1, new ATSII.AverageCalculator.ColorDataAverageCalculator());

		protected EDensityStatus m_eDensityStatus = EDensityStatus.Unknown;

		#endregion

		#region IClosestPatchCalculator methods

		/// <summary>
		/// When true, both getters ignore measured patches and return job paper values at once.
		/// </summary>
		private bool m_bAlwaysUseJobPaper;
		public void SetReceiverParam(IPaperRefls PaperRefls, EDensityStatus eDensityStatus, bool bAlwaysUseJobPaper)
		{
			this.m_IPaperRefls = PaperRefls;
			this.m_eDensityStatus = eDensityStatus;
			m_bAlwaysUseJobPaper = bAlwaysUseJobPaper;
		}

		public void OnNewMeasurement()
		{
			// Clears the list and all five calculators together so no patch from an earlier
			// measurement can be matched to a new major element.
			this.m_arrPaperColorData.Clear();
			m_PaperPatchClosestElementCalculatorCyanResponse.ResetElements();
			m_PaperPatchClosestElementCalculatorMagentaResponse.ResetElements();
			m_PaperPatchClosestElementCalculatorYellowResponse.ResetElements();
			m_PaperPatchClosestElementCalculatorVisualResponse.ResetElements();
			m_PaperPatchClosestElementCalculatorRefls.ResetElements();	
		}

		/// <summary>
		/// Performs the calculation of paper refls in this color bar segment.
		/// </summary>
		public void OnReceiveColorBarSegment(int iZoneNumber, MeasuredColorBarSegment[] zone)
		{
			foreach (MeasuredColorBarSegment mcbs in zone)
			{
				if (mcbs != null)
				{
					foreach (PatchMeasured pm in mcbs)
					{
						double dPosX = pm.MeasuredLeftmostStartPos;
						// Runs for every patch, paper or not, so each calculator's last-added
						// position follows the scan along the whole bar and not only the paper
						// patches.
						UpdateClosestElementCalculatorsLastPatchAdded(dPosX);

						// Dud paper patches are dropped entirely; they reach neither the list nor
						// the calculators.
						if(pm.Type == EPatchType.Paper && pm.IsDud == false)
						{
							this.m_arrPaperColorData.Add(pm.MeasuredColorData);
							AddPaperPatchToCalculators(pm.MeasuredColorData, dPosX, iZoneNumber);
						}
					}			
				}
			}
		}

		public ColorData GetClosestPaperPatchColorData(MajorCalculatedElement major, bool bAllElementsAdded)
		{
			if (m_bAlwaysUseJobPaper)
				return m_IPaperRefls.GetPaperColorData();
			ArrayList PaperColorData = m_PaperPatchClosestElementCalculatorRefls.GetMinorElements(major, bAllElementsAdded);
			// A non-empty lookup gives its first ColorData. A null lookup with all elements added
			// falls back to job paper. A null lookup before the bar is complete, or an empty list,
			// gives ColorData.GetNull().
			if (PaperColorData != null && PaperColorData.Count >= 1)
			{
				return (ColorData)PaperColorData[0];
			}
			else if (PaperColorData == null && bAllElementsAdded == true)
			{
				return m_IPaperRefls.GetPaperColorData();
			}
			else
			{
				return ColorData.GetNull();
			}
		}

		public double[] GetClosestPaperPatchDensity(MajorCalculatedElement major, EDensityResponse eDensityResponse, bool bAllElementsAdded)
		{
			if (m_bAlwaysUseJobPaper)
				return new double[] {m_IPaperRefls.GetPaperColorData().GetDensity(eDensityResponse)};

			double[] dResult = null;
			ArrayList PapperPatchDensityList = null;

			// Only Cyan, Magenta, Yellow and Visual have a calculator; any other response leaves
			// the list null and takes the fallback below.
			switch (eDensityResponse)
			{
				case EDensityResponse.Cyan:
					PapperPatchDensityList = m_PaperPatchClosestElementCalculatorCyanResponse.GetMinorElements(major, bAllElementsAdded);
					break;
				case EDensityResponse.Magenta:
					PapperPatchDensityList = m_PaperPatchClosestElementCalculatorMagentaResponse.GetMinorElements(major, bAllElementsAdded);
					break;
				case EDensityResponse.Yellow:
					PapperPatchDensityList = m_PaperPatchClosestElementCalculatorYellowResponse.GetMinorElements(major, bAllElementsAdded);
					break;
				case EDensityResponse.Visual:
					PapperPatchDensityList = m_PaperPatchClosestElementCalculatorVisualResponse.GetMinorElements(major, bAllElementsAdded);
					break;
			}

			if (PapperPatchDensityList != null)
			{
				// ArrayList.ToArray(typeof(double)) builds a typed double[] holding one density
				// per matched paper patch.
				dResult = (double[])(PapperPatchDensityList.ToArray(typeof(double)));
			}

			if (dResult != null)
			{
				return dResult;
			}
			else if (bAllElementsAdded)
			{
				return new double[] {m_IPaperRefls.GetPaperColorData().GetDensity(eDensityResponse)};
			}
			else
			{
				return null;
			}
		}

		#endregion

		#region Private helpers

		protected void UpdateClosestElementCalculatorsLastPatchAdded(double dPosX)
		{
			m_PaperPatchClosestElementCalculatorCyanResponse.UpdateLastAddedElementPos(dPosX);
			m_PaperPatchClosestElementCalculatorMagentaResponse.UpdateLastAddedElementPos(dPosX);
			m_PaperPatchClosestElementCalculatorYellowResponse.UpdateLastAddedElementPos(dPosX);
			m_PaperPatchClosestElementCalculatorVisualResponse.UpdateLastAddedElementPos(dPosX);
			m_PaperPatchClosestElementCalculatorRefls.UpdateLastAddedElementPos(dPosX);
		}

		protected void AddPaperPatchToCalculators(ColorData PaperColorData, double dPosX, int iZoneNumber)
		{
			// Index 0, the patch position and the zone go identically to all five calculators, so
			// their lookups stay in step for the same major element.
			m_PaperPatchClosestElementCalculatorCyanResponse.AddMinorElement(0, dPosX, iZoneNumber, PaperColorData.GetDensity(EDensityResponse.Cyan));
			m_PaperPatchClosestElementCalculatorMagentaResponse.AddMinorElement(0, dPosX, iZoneNumber, PaperColorData.GetDensity(EDensityResponse.Magenta));
			m_PaperPatchClosestElementCalculatorYellowResponse.AddMinorElement(0, dPosX, iZoneNumber, PaperColorData.GetDensity(EDensityResponse.Yellow));
			m_PaperPatchClosestElementCalculatorVisualResponse.AddMinorElement(0, dPosX, iZoneNumber, PaperColorData.GetDensity(EDensityResponse.Visual));
			m_PaperPatchClosestElementCalculatorRefls.AddMinorElement(0, dPosX, iZoneNumber, PaperColorData);

			// Repeats the position update after adding, so the last-added position equals this
			// paper patch's position.
			UpdateClosestElementCalculatorsLastPatchAdded(dPosX);
		}

		/// <summary>
		/// Converts a reflectance array to a density for the given response, using the density
		/// status stored by SetReceiverParam.
		/// </summary>
		protected double CalculateDensityofPaperRefls(double[] arrPaperPatchRefls, EDensityResponse eDensityRespone)
		{
			return ColorLib.ReflToDensity(arrPaperPatchRefls, null, this.m_eDensityStatus, eDensityRespone);
		}

		#endregion
	}
}
