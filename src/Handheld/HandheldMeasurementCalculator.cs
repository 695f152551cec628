using System;
using ATSIICore;
using ATSIICore.Util;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;

namespace Handheld
{
	/// <summary>Used to calculate reflectance, color L*a*b*, CIELCh, and density with a handheld measurement.</summary>
	public class HandheldMeasurementCalculator
	{
		/// <summary>
		/// Fixed at construction and applied to every call of this calculator.
		/// </summary>
		private EDensityStatus m_eDensityStatus;
		private EIllumObs m_eIllumObs;
		private double[] m_darrPaperVals;

		/// <summary>Constructor</summary>
		/// <param name="darrPaperVals"></param>
		/// <param name="eDensityStatus"></param>
		/// <param name="eIllumObs"></param>
		public HandheldMeasurementCalculator(double[] darrPaperVals, EDensityStatus eDensityStatus,
		                                     EIllumObs eIllumObs)
		{
			m_eDensityStatus = eDensityStatus;
			m_eIllumObs = eIllumObs;
			m_darrPaperVals = darrPaperVals;
		}

	    /// <summary>for unit test only </summary>
	    protected HandheldMeasurementCalculator()
	    {
	        
	    }

		/// <summary>Calculates values based upon the array of reflectance data and the paper's area
		/// reflectances</summary>
		/// <param name="darrRefls"></param>
		/// <param name="cieLabCoord"></param>
		/// <param name="cieLchCoord"></param>
		/// <param name="densities"></param>
		/// <remarks>Currently this only works with a specific calibration, in which the paper reflectances were taken with
		/// the calibration values, and the densitometer reflectances are taken without calibration values.
		/// It will also work if both sets of reflectances are taken with calibration values.</remarks>
		public virtual void CalculateValues(double[] darrRefls, ref CIELABCOORD cieLabCoord, ref CIELCHCOORD cieLchCoord,
		                                    ref DENSITYSTRUCT densities)
		{
			// Checked before any ColorLib call, so a null array fails with the parameter name and
			// no output is changed.
			if (darrRefls == null)
			{
				throw new ArgumentNullException("darrRefls");
			}

			cieLabCoord = ColorLib.ReflToCIELab(darrRefls, m_eIllumObs);
			cieLchCoord = ColorLib.ReflToCIELCh(darrRefls, m_eIllumObs);
			// No paper array is passed here. The subtraction below removes the white once from
			// the result of this call.
			densities = ColorLib.ReflToDensities(darrRefls, null, m_eDensityStatus);

			// Without paper values the densities from the call above are returned as they are,
			// with no paper correction.
			if (m_darrPaperVals != null)
			{
				DENSITYSTRUCT uncalibratedWhiteDensity = ColorLib.ReflToDensities(m_darrPaperVals, null, m_eDensityStatus);

				// Subtracts the density of the paper reflectances, computed with no paper
				// reference, from each channel, so that paper white reads near zero. Example: a
				// patch v of 1.45 over a paper v of 0.07 gives 1.38.
				densities.v = densities.v - uncalibratedWhiteDensity.v;
				densities.c = densities.c - uncalibratedWhiteDensity.c;
				densities.m = densities.m - uncalibratedWhiteDensity.m;
				densities.y = densities.y - uncalibratedWhiteDensity.y;
			}
		}

	    /// <summary>Calculates values based upon the array of reflectance data and the paper's area reflectances</summary>
	    /// <param name="darrRefls"></param>
	    /// <param name="cieLabCoord"></param>
	    /// <param name="cieLchCoord"></param>
	    public virtual void CalculateValues(double[] darrRefls, ref CIELABCOORD cieLabCoord, ref CIELCHCOORD cieLchCoord)
		{
			if (darrRefls == null)
			{
				throw new ArgumentNullException("darrRefls");
			}

			// This overload leaves densities out, so paper values and density status play no part.
			cieLabCoord = ColorLib.ReflToCIELab(darrRefls, m_eIllumObs);
			cieLchCoord = ColorLib.ReflToCIELCh(darrRefls, m_eIllumObs);
		}

		/// <summary>Calculates a measurement delta E.</summary>
		/// <param name="trial"></param>
		/// <param name="standard"></param>
		/// <param name="eDeltaEParams"></param>
		/// <param name="colorMC"></param>
		/// <returns></returns>
		public static double CalculateDeltaE(HandheldMeasurementData trial, HandheldMeasurementData standard,
		                                     IDeltaEParameters eDeltaEParams, DeviceMeasurementCondition colorMC)
		{
			if (trial == null)
			{
				throw new ArgumentNullException("trial");
			}

			if (standard == null)
			{
				throw new ArgumentNullException("standard");
			}

			// Both sides are read under the same condition. A condition missing from either
			// measurement throws InvalidOperationException from First.
			CIELABCOORD trialLAB = trial.GetLabCoord(colorMC);
			CIELABCOORD standardLAB = standard.GetLabCoord(colorMC);

			var colorCalc = new ColorCalculator();
			return colorCalc.GetDeltaE(trialLAB, standardLAB, eDeltaEParams);
		}

		/// <summary>Calculates a measurement delta E.</summary>
		/// <param name="trial"></param>
		/// <param name="standardLab"></param>
		/// <param name="eDeltaEParams"></param>
		/// <param name="colorMC"></param>
		/// <returns></returns>
		public static double CalculateDeltaE(HandheldMeasurementData trial, CIELABCOORD standardLab, IDeltaEParameters eDeltaEParams,
											DeviceMeasurementCondition colorMC)
		{
			// The standard is a plain Lab value, so only the trial is checked for null and looked
			// up by condition.
			if (trial == null)
			{
				throw new ArgumentNullException("trial");
			}

			CIELABCOORD trialLAB = trial.GetLabCoord(colorMC);
			var colorCalc = new ColorCalculator();
			return colorCalc.GetDeltaE(trialLAB, standardLab, eDeltaEParams);
		}
	}
}
