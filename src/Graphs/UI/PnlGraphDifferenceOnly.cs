/*
 * Stops the Difference Only graph from switching into DensitometerWithTolerances mode, while every
 * other mode is handed to the base PnlGraph.
 */
using ATSIICore;
using AlraLio.Utility;

namespace ATSII.Graphs.UI
{
   /// <summary>
   /// Describes the
   /// Difference Only graph.
   /// </summary>
   public class PnlGraphDifferenceOnly : PnlGraph
   {
      public PnlGraphDifferenceOnly()
      {
      }

      public override void SetGraphMode(EGraphMode graphMode)
      {
         if (graphMode == EGraphMode.DensitometerWithTolerances)
         {
            return;
         }

         base.SetGraphMode(graphMode);
      }
   }
}
