using System;

namespace ATSII.Profile
{
	/// <summary>
	/// Summary description for TargetProfileUtility.
	/// </summary>
	public class TargetProfileUtility
	{
		public TargetProfileUtility()
		{
		}

		/// <summary>
		/// Partial patches are dropped: a row of 10.0 with patches of 3.0 holds 3. A zero patch
		/// width divides to infinity before the cast.
		/// </summary>
		public int GetNumPatchesPerRow(double dPatchWidth, double dRowSize)
		{
			return (int)Math.Floor(dRowSize / dPatchWidth);
		}

		/// <summary>
		/// By convention the final row in a raster should NOT be empty. If the total number of 
		/// patches in the profile is evenly divisible by the number of patches per
		/// raster row, then the last raster row will contain the same number of patches as any of the
		/// earlier rows.
		/// </summary>
		/// <param name="iTotalNumPatches">total number of patches in the profile</param>
		/// <param name="dPatchWidth"> the width (in the rasterDirection) of each patch in the profile</param>
		/// <param name="dRowSize">the row size given in the rasterDirection</param>
		/// <returns></returns>
		public int GetNumPatchesInLastRow(int iTotalNumPatches, double dPatchWidth, double dRowSize)
		{
			// A row that fits no patch gives zero here, and the modulo below then throws
			// DivideByZeroException.
			int iNumPatchesPerRow = GetNumPatchesPerRow(dPatchWidth, dRowSize);
			// Calculate number of patches in the last row of the raster
			int iNumPatchesLastRow = iTotalNumPatches % iNumPatchesPerRow;
			
			// If the calculated number of patches in the last row is 0, 
			// set it equal to the number of patches in other rows.
			// Otherwise, leave it as is.
			if (iNumPatchesLastRow == 0)
			{
				iNumPatchesLastRow = iNumPatchesPerRow;
			}

			return iNumPatchesLastRow;
		}
				
		public int GetNumberRows(int iTotalNumPatches,
			int iNumPatchesRow, int iNumPatchesLastRow)
		{
			// The last row is counted separately: 10 patches, 3 per row, last row 1 gives (10 - 1)
			// / 3 + 1 = 4 rows.
			return ((iTotalNumPatches - iNumPatchesLastRow)/iNumPatchesRow) + 1;
		}
	}
}
