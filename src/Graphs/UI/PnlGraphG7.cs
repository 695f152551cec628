/*
 * Builds the G7 Delta L* graph on top of PnlGraph. It supplies G7 variants of the insight graph
 * and ink information panels, and it fills that ink panel with target, tolerance and Delta L*
 * values. SetTargetToleranceInfo runs the base logic first, then writes the target and tolerance
 * labels. It then sets localized Delta L* captions on the creating thread and finishes with
 * UpdateG7WeightedDeltaValues. That last step picks the average dL from G7Data by the panel's
 * calculation name.
 */
using System.Drawing;
using ATSIICore;
using AlraLio.Localization;
using AlraLio.Utility;

namespace ATSII.Graphs.UI
{
   /// <summary>
   /// Describes the
   /// Delta L* graph.
   /// </summary>
   public class PnlGraphG7 : PnlGraph
   {
      #region Constructors/Destructor

      public PnlGraphG7()
      {
      }

      public PnlGraphG7(string strInkName, int[] iDisplayPrintingUnits, int[] iRealPrintingUnits,
         Color clrInk, GraphModel graphModel, bool bZonesAscending, GraphRange graphRange, bool bExpandArrowVisible,
         bool isInkNameVisible, bool isRealPantoneLive, bool isPantoneLiveExpired,
         string measurementConditionDescription)
         : base(strInkName, iDisplayPrintingUnits, iRealPrintingUnits, clrInk, graphModel, bZonesAscending, graphRange,
            bExpandArrowVisible, isInkNameVisible, isRealPantoneLive, isPantoneLiveExpired,
            measurementConditionDescription)
      {
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Passes every argument unchanged to the base, so initialization is the same as for
      /// PnlGraph.
      /// </summary>
      public override void InitGraph(string strInkName, int[] iTintPercents, int[] iDisplayPrintingUnits,
         int[] iRealPrintingUnits, Color clrInk,
         GraphModel graphModel, bool bZonesAscending, GraphRange graphRange, bool bExpandArrowVisible,
         bool isInkNameVisible, bool isRealPantoneLive, bool isPantoneLiveExpired, 
         string measurementConditionDescription)
      {
         base.InitGraph(strInkName, iTintPercents, iDisplayPrintingUnits, iRealPrintingUnits, clrInk, graphModel,
            bZonesAscending, graphRange, bExpandArrowVisible, isInkNameVisible, isRealPantoneLive, isPantoneLiveExpired,
            measurementConditionDescription);
      }

      protected override PnlInsightGraph CreatePnlInsightGraph()
      {
         return new PnlInsightGraphG7();
      }

      /// <summary>
      /// The casts to PnlInsightInkInformationG7 in this class throw InvalidCastException unless
      /// the ink information panel is of this type.
      /// </summary>
      protected override PnlInsightInkInformation CreatePnlInsightInkInformation()
      {
         return new PnlInsightInkInformationG7();
      }

      public override void UpdateG7WeightedDeltaValues()
      {
         // Runs on the thread that created the control, because it writes properties of a child
         // panel.
         AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(
            this,
            delegate
            {
               var pnlInsightInkInformationG7 = (PnlInsightInkInformationG7)m_pnlInkInformation;
               // Only these three calculation names set AverageDL. Any other name, including null,
               // matches no case and leaves the shown value as it was.
               switch (pnlInsightInkInformationG7.CalculationName)
               {
                  case "HC_CMY":
                     {
                        pnlInsightInkInformationG7.AverageDL = AlraLio.Utility.Format.FormatDoubleString(G7Data.HCdL);
                        break;
                     }
                  case "HR_CMY":
                     {
                        pnlInsightInkInformationG7.AverageDL = AlraLio.Utility.Format.FormatDoubleString(G7Data.HRdL);
                        break;
                     }
                  case "SC_CMY":
                     {
                        pnlInsightInkInformationG7.AverageDL = AlraLio.Utility.Format.FormatDoubleString(G7Data.SCdL);
                        break;
                     }
               }
            }
            );
      }

      protected override void SetTargetToleranceInfo()
      {
         base.SetTargetToleranceInfo();

         // In densitometer-with-tolerances mode the control and action labels are hidden, and the
         // target label shows the model's own target. In any other mode the target shows as zero.
         if (m_graphModel.GraphMode == EGraphMode.DensitometerWithTolerances)
         {
            m_pnlInkInformation.ControlLabelVisible = false;
            m_pnlInkInformation.ActionLabelVisible = false;

            m_pnlInkInformation.SetTargetToleranceLabels(m_graphModel.ControlToleranceDelta,
               m_pnlDataGraph.GetControlToleranceMaxPixelLocY(1),
               m_pnlDataGraph.GetControlToleranceMinPixelLocY(1),
               m_graphModel.ActionToleranceDelta,
               m_pnlDataGraph.GetActionToleranceMaxPixelLocY(1),
               m_pnlDataGraph.GetActionToleranceMinPixelLocY(1),
               m_graphModel.GetTarget(),
               m_pnlDataGraph.GetTargetPixelLocY(1));
         }
         else
         {
            m_pnlInkInformation.SetTargetToleranceLabels(m_graphModel.ControlToleranceDelta,
               m_pnlDataGraph.GetControlToleranceMaxPixelLocY(1),
               m_pnlDataGraph.GetControlToleranceMinPixelLocY(1),
               m_graphModel.ActionToleranceDelta,
               m_pnlDataGraph.GetActionToleranceMaxPixelLocY(1),
               m_pnlDataGraph.GetActionToleranceMinPixelLocY(1),
               string.Format("{0:f" + ATSIIConstants.NUM_SIG_DIGITS.ToString() + "}",
                  0.0d),
               m_pnlDataGraph.GetTargetPixelLocY(1));
         }


         // Localized captions are set on the creating thread after the label positions above.
         // UpdateG7WeightedDeltaValues comes last, so the average dL matches the panel's current
         // calculation name.
         AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(
            this,
            delegate
            {
               var pnlInsightInkInformationG7 = (PnlInsightInkInformationG7)m_pnlInkInformation;
               // Throws InvalidCastException if the graph model is not a GraphModelG7.
               var graphModelG7 = (GraphModelG7)m_graphModel;
               AlraLio.Localization.ResourceBundle rb = ResourceBundlePressTool.GetResourceBundlePressTool();

               pnlInsightInkInformationG7.AverageDLLabel = rb.GetString("DeltaLMedian");
               pnlInsightInkInformationG7.MaxDLLabel = rb.GetString("DeltaLMax");
               // Joins the localized abbreviation and the model target with a single space.
               pnlInsightInkInformationG7.NeutralDensityVisualTarget = $"{rb.GetString("NeutralDensityAbr")} {graphModelG7.GetTarget()}";
               UpdateG7WeightedDeltaValues();
            }
         );
      }
      #endregion
   }
}
