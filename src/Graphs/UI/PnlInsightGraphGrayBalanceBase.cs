using System;
using System.Drawing;
using ATSIICore.TargetTolerance;

namespace ATSII.Graphs.UI
{
	/// <summary>
	/// Base of the gray balance data graphs. A gray balance value holds the range of the C, M, Y
	/// density differences, the three differences, the weighted delta Ch and the neutral density
	/// offset; its statuses are those of the weighted delta Ch, of C, M, Y and of the neutral
	/// density. The graph draws the three differences of a zone as bars side by side.
	/// </summary>
	public class PnlInsightGraphGrayBalanceBase : PnlInsightGraph
	{
		/// <summary>
		/// Where a gray balance value keeps its parts.
		/// </summary>
		protected enum TGraphValueIndex
		{
			eCyanIndex = 1,
			eGrayBalanceIndex = 4,
		}

		/// <summary>
		/// Where the statuses of a gray balance value keep the neutral density (delta L*) status.
		/// </summary>
		private const int DELTA_L_STATUS_INDEX = 4;
		private const int NUMBER_OF_CMY_VALUES = 3;

		private readonly Brush[] m_brCmy =
		{
			new SolidBrush(Color.Cyan), new SolidBrush(Color.Magenta), new SolidBrush(Color.Yellow)
		};

		/// <summary>
		/// The density difference of cyan (0), magenta (1) or yellow (2) of a value.
		/// </summary>
		protected double GetCMYDensityDifferenceValue(TGraphValue value, int iCmyIndex)
		{
			return value.dDiffValues[(int)TGraphValueIndex.eCyanIndex + iCmyIndex];
		}

		/// <summary>
		/// Draws the C, M, Y differences of a zone as three bars from the zero line, side by side.
		/// </summary>
		protected void DrawCmyValues(int iZoneOneBased, TGraphValue value, Graphics g)
		{
			int iStartX = DetermineBeginningXPixelOf(iZoneOneBased - 1) + 1;
			int iBarWidth = Math.Max(1, (DetermineZoneWidthOnGraph() - 2) / NUMBER_OF_CMY_VALUES);
			int iZeroY = DetermineYPixelExpandedDifferenceFrom(0);
			for (int i = 0; i < NUMBER_OF_CMY_VALUES; i++)
			{
				int iValueY = DetermineYPixelExpandedDifferenceFrom((float)GetCMYDensityDifferenceValue(value, i));
				if (iValueY < 0 || iZeroY < 0)
				{
					continue;
				}
				// Values beyond the range stop at the edge of the graph area.
				iValueY = Math.Max(MaxYPixelInGraphArea(), Math.Min(MinYPixelInGraphArea(), iValueY));
				var rect = new Rectangle(iStartX + i * iBarWidth, Math.Min(iValueY, iZeroY), iBarWidth,
					Math.Max(1, Math.Abs(iValueY - iZeroY)));
				g.FillRectangle(m_brCmy[i], rect);
			}
		}

		/// <summary>
		/// The worst status of a zone's value; unknown for a zone without one.
		/// </summary>
		protected EToleranceStatus GetGrayBalanceStatusForZone(int iZoneOneBased)
		{
			EToleranceStatus[] statuses = m_model.GetDataForZone(iZoneOneBased - 1).eToleranceStatuses;
			EToleranceStatus worst = EToleranceStatus.eUnknown;
			if (statuses != null)
			{
				foreach (EToleranceStatus status in statuses)
				{
					if (status > worst)
					{
						worst = status;
					}
				}
			}
			return worst;
		}

		/// <summary>
		/// The neutral density (delta L*) status of a zone's value; unknown for a zone without one.
		/// </summary>
		protected EToleranceStatus GetGrayBalanceDeltaLStatusForZone(int iZoneOneBased)
		{
			EToleranceStatus[] statuses = m_model.GetDataForZone(iZoneOneBased - 1).eToleranceStatuses;
			if (statuses == null || statuses.Length <= DELTA_L_STATUS_INDEX)
			{
				return EToleranceStatus.eUnknown;
			}
			return statuses[DELTA_L_STATUS_INDEX];
		}
	}
}
