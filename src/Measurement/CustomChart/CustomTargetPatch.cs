/*
 * Describes one patch of a custom chart and cannot change after construction. It holds the patch's
 * place in scan order, its number on the target and, optionally, its C, M, Y and K values. The
 * two-argument constructor leaves all four values at 0 and HasCMYK false.
 */
namespace ATSII.Measurement.CustomChart
{
	public class CustomTargetPatch
	{
		#region Data members
		private readonly int _scannedOrderNumber;
		private readonly int _targetPatchNumber;
		private readonly double _c;
		private readonly double _m;
		private readonly double _y;
		private readonly double _k;
		private readonly bool _hasCMYK;
		#endregion

		#region Constructor
		public CustomTargetPatch(int scannedOrderNumber, int targetPatchNumber, double c, double m, double y, double k)
		{
			_scannedOrderNumber = scannedOrderNumber;
			_targetPatchNumber = targetPatchNumber;
			_c = c;
			_m = m;
			_y = y;
			_k = k;
			// HasCMYK is true whenever values are given, even if all four are 0.
			_hasCMYK = true;
		}

		public CustomTargetPatch(int scannedOrderNumber, int targetPatchNumber)
		{
			_scannedOrderNumber = scannedOrderNumber;
			_targetPatchNumber = targetPatchNumber;
			_hasCMYK = false;
		}
		#endregion

		#region Properties
		public int ScannedOrderNumber
		{
			get { return _scannedOrderNumber; }
		}

		public int TargetPatchNumber
		{
			get { return _targetPatchNumber; }
		}

		public double C
		{
			get { return _c; }
		}

		public double M
		{
			get { return _m; }
		}

		public double Y
		{
			get { return _y; }
		}

		public double K
		{
			get { return _k; }
		}

		public bool HasCMYK
		{
			get { return _hasCMYK; }
		}
		#endregion

		#region Equals connect
		/// <summary>
		/// Equality compares the four values and both numbers but not HasCMYK. So a patch built
		/// without values equals one given 0, 0, 0, 0 with the same numbers. A NaN value never
		/// compares equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			CustomTargetPatch objCustomTargetPatch = obj as CustomTargetPatch;
			if (objCustomTargetPatch == null) return false;
			if (C != objCustomTargetPatch.C || M != objCustomTargetPatch.M
				|| Y != objCustomTargetPatch.Y || K != objCustomTargetPatch.K
				|| ScannedOrderNumber != objCustomTargetPatch.ScannedOrderNumber
				|| TargetPatchNumber != objCustomTargetPatch.TargetPatchNumber) return false;
			return true;
		}
		#endregion
	}
}
