/*
 * Signals a failed or cancelled custom chart scan and carries the number of chart pages defined at
 * that point.
 */
using System;

namespace ATSII.Measurement.CustomChart
{
	public class CustomChartScanException : ApplicationException
	{
		private int _chartPagesDefined; 

		public CustomChartScanException(int chartPagesDefined)
		{
			_chartPagesDefined = chartPagesDefined;
		}

		public int ChartPagesDefined
		{
			get { return _chartPagesDefined; }
			set { _chartPagesDefined = value; }
		}
	}
}
