namespace ATSII.UI
{
	using System;
	using System.Collections;
	using System.Drawing;

	using AlraLio.UI.Scalable.Control;

	using AlraLio.Utility;

	using AlraLio.UI;

	/// <summary>
	/// Provides utility methods on the View menus.
	/// </summary>
	public class GraphSetTypeUIUtility
	{
		/// <summary>
		/// Gets an arraylist of the Scalable buttons for the given view ids.
		/// </summary>
		/// <param name="viewIds">An array of ids for the views you want buttons for.</param>
		/// <param name="isG7Job">True if a job is being worked on with a G7 target, otherwise, false</param>
		/// <returns>An ArrayList of the buttons for the given graph views.</returns>
		public static ArrayList GetScalableButtonsFor(EGraphView[] viewIds, bool isG7Job)
		{
			//ArrayList of ScalableButtons
			ArrayList scalableButtonList = new ArrayList();

			foreach (EGraphView viewId in viewIds)
			{
				// Each view becomes its own newly created button, so the list keeps the order of
				// viewIds and an unknown id throws before any list is returned.
				scalableButtonList.Add(GetButtonFor(viewId, isG7Job));
			}

			// An empty viewIds gives an empty list.
			return scalableButtonList;
		}

		/// <summary>
		/// Gets the ScalableButton for the given view.
		/// </summary>
		/// <param name="viewId">The id to the view to get a ScaleableButton for.</param>
		/// <param name="g7MoreButtons">True to return G7 versions of the buttons, false to return default  versions.</param>
		/// <returns>A ScalableButton.</returns>
		public static ScalableButton GetButtonFor(EGraphView viewId, bool g7MoreButtons = false)
		{
			ScalableButton button;

			switch (viewId)
			{
				case EGraphView.Density:
					button = new ATSII.View.TopToolbar.BtnSolidInkDensity();
					break;
				case EGraphView.DotGain:
					// With g7MoreButtons a DotGain view gets the TVI button; otherwise it gets the
					// default dot button.
					if (g7MoreButtons)
					{
						button = new ATSII.View.TopToolbar.BtnTVI();
					}
					else
					{
						button = new ATSII.View.TopToolbar.BtnDot();
					}
					break;
				case EGraphView.Trapping:
					button = new ATSII.View.TopToolbar.BtnTrapping();
					break;
				case EGraphView.TrappingMore:
					button = new ATSII.View.TopToolbar.More.BtnMoreTrapping();
					break;
				case EGraphView.PrintContrast:
					button = new ATSII.View.TopToolbar.More.BtnMorePrintContrast();
					break;
				case EGraphView.HueError:
					button = new ATSII.View.TopToolbar.More.BtnMoreHueError();
					break;
				case EGraphView.GrayBalance:
					button = new ATSII.View.TopToolbar.More.BtnMoreGrayBalance();
					break;
				case EGraphView.DeltaE:
					button = new ATSII.View.TopToolbar.More.BtnMoreDeltaE();
					break;
				case EGraphView.Grayness:
					button = new ATSII.View.TopToolbar.More.BtnMoreGrayness();
					break;
				case EGraphView.Paper:
					button = new ATSII.View.TopToolbar.More.BtnMorePaper();
					break;
				// G7_Full and G7_Gray share one button type, but the Tag set below still tells
				// them apart.
				case EGraphView.G7_Full:
					button = new ATSII.View.TopToolbar.More.BtnMoreG7();
					break;
				case EGraphView.BestMatch:
					button = new ATSII.View.TopToolbar.More.BtnMoreBestMatch();
					break;
				case EGraphView.More:
					button = new ATSII.View.TopToolbar.BtnMore();
					break;
				case EGraphView.G7_Gray:
					button = new ATSII.View.TopToolbar.More.BtnMoreG7();
					break;
				case EGraphView.CTV:
					// CTV falls back to the same dot button as DotGain when g7MoreButtons is
					// false, so the two are told apart only by the Tag.
					if (g7MoreButtons)
					{
						button = new ATSII.View.TopToolbar.BtnSCTV();
					}
					else
					{
						button = new ATSII.View.TopToolbar.BtnDot();
					}
					break;
				default:
					// Views without a case here, and any value added to EGraphView later, throw
					// rather than giving a null button.
					throw new ArgumentException("Not a supported EAttributeType", "viewId");
			}

			// Every button gets the same fixed 44 x 44 size and font whatever its type, so a
			// type-specific size set in its constructor is overwritten here.
			button.Size = new Size(44, 44);
			button.AlraLioFontSize = EFontSize.Medium;
			button.AlraLioFontStyle = EFontStyle.Bold;
			button.AlraLioFontType = EFontType.BebasBold;
			// The Tag carries the view id, so handlers can tell which view a button stands for,
			// even when two views share a button type.
			button.Tag = viewId;
			// The button's caption is the view's name in the press tool's text.
			button.Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString(viewId.ToString());

			return button;
		}

		/// <summary>
		/// Returns the attribute types used by the given EGraphView.
		/// </summary>
		/// <param name="view">The view for attributes needed.</param>
		/// <param name="eDeltaECalculation">The type of DeltaE calculation being used.</param>
		/// <param name="showableAttributes">Gives access to the profile's showable attributes.</param>
		/// <returns>All attribute types for the given graph view.</returns>
		public static ATSIICore.EAttributeType[] GetAttributeTypesForGraphView(EGraphView view, ATSIICore.EDeltaECalculation eDeltaECalculation, ATSIICore.IShowableAttributes showableAttributes)
		{
			ATSIICore.EAttributeType[] attributes;

			switch (view)
			{
				case EGraphView.Density:
					// This array holds one default-valued attribute type rather than a named one,
					// so Density matches a job only if that value is among the job's attribute
					// types.
					attributes = new ATSIICore.EAttributeType[1];
					break;
				case EGraphView.DotGain:
					attributes = new ATSIICore.EAttributeType[] { ATSIICore.EAttributeType.DotGain };
					break;
				case EGraphView.Trapping:
				case EGraphView.TrappingMore:
					attributes = new ATSIICore.EAttributeType[] { ATSIICore.EAttributeType.Trapping };
					break;
				case EGraphView.PrintContrast:
					attributes = new ATSIICore.EAttributeType[] { ATSIICore.EAttributeType.PrintContrast };
					break;
				case EGraphView.HueError:
					attributes = new ATSIICore.EAttributeType[] { ATSIICore.EAttributeType.HueError };
					break;
				case EGraphView.GrayBalance:
					attributes = new ATSIICore.EAttributeType[] { ATSIICore.EAttributeType.SubstrCorrectedGray };
					break;
				case EGraphView.DeltaE:
					// DeltaE has no fixed attribute; it is resolved from the chosen DeltaE
					// calculation, so the same view can map to different attributes.
					attributes = new ATSIICore.EAttributeType[] { ATSIICore.AttributeTracker.GetAttributeTypeForDeltaECalculation(eDeltaECalculation) };
					break;
				case EGraphView.Grayness:
					attributes = new ATSIICore.EAttributeType[] { ATSIICore.EAttributeType.Grayness };
					break;
				case EGraphView.G7_Full:
					attributes = new ATSIICore.EAttributeType[] { ATSIICore.EAttributeType.DotGainFullG7, ATSIICore.EAttributeType.G7Indicators };
					break;
				case EGraphView.BestMatch:
					attributes = new ATSIICore.EAttributeType[] { ATSIICore.EAttributeType.BestMatch };
					break;
				case EGraphView.CTV:
					attributes = new ATSIICore.EAttributeType[] { ATSIICore.EAttributeType.CTV_G7 };
					break;
				case EGraphView.Paper:
					// Paper is the only view that reads the profile, so showableAttributes must
					// not be null when view is Paper; the result may hold several types or none.
					attributes = showableAttributes.GetShowableAttributeTypesForPaper(eDeltaECalculation);
					break;
				case EGraphView.G7_Gray:
					// G7_Gray returns the same two attributes as G7_Full, so the two views are
					// available for exactly the same jobs.
					attributes = new ATSIICore.EAttributeType[] { ATSIICore.EAttributeType.DotGainFullG7, ATSIICore.EAttributeType.G7Indicators };
					break;
				default:
					// More has a button but no attributes, so asking for its attributes throws.
					throw new ArgumentOutOfRangeException("view");
			}

			return attributes;
		}

		/// <summary>
		/// Determines which EGraphView should be displayed by the given attribute.
		/// </summary>
		/// <param name="type">The attribute type to check for a Graph view.</param>
		/// <returns>The EGraphView the given EAttributeType is located in.</returns>
		public static EGraphView GetViewFromAttribute(ATSIICore.EAttributeType type)
		{
			EGraphView output;

			switch (type)
			{
				case ATSIICore.EAttributeType.DotGain:
					output = EGraphView.DotGain;
					break;
				case ATSIICore.EAttributeType.Trapping:
					output = EGraphView.Trapping;
					break;
				case ATSIICore.EAttributeType.PrintContrast:
					output = EGraphView.PrintContrast;
					break;
				case ATSIICore.EAttributeType.HueError:
					output = EGraphView.HueError;
					break;
				case ATSIICore.EAttributeType.Gray:
				// Several grey attributes fold into the one GrayBalance view, so this mapping is
				// many-to-one and GetAttributeTypesForGraphView is not its inverse.
				case ATSIICore.EAttributeType.SubstrCorrectedGray:
				case ATSIICore.EAttributeType.GrayVariance:
				case ATSIICore.EAttributeType.GrayVarianceCorrected:
					output = EGraphView.GrayBalance;
					break;
				case ATSIICore.EAttributeType.DeltaD:
				case ATSIICore.EAttributeType.DeltaDCorrected:
				case ATSIICore.EAttributeType.DeltaDIso1:
				case ATSIICore.EAttributeType.DeltaDNeutral:
					output = EGraphView.DeltaE;
					break;
				case ATSIICore.EAttributeType.Grayness:
					output = EGraphView.Grayness;
					break;
				case ATSIICore.EAttributeType.Paper:
					output = EGraphView.Paper;
					break;
				case ATSIICore.EAttributeType.G7Indicators:
				// G7 attributes map to G7_Gray, never G7_Full.
				case ATSIICore.EAttributeType.G7GrayBalance:
					output = EGraphView.G7_Gray;
					break;
				case ATSIICore.EAttributeType.BestMatch:
					output = EGraphView.BestMatch;
					break;
				case ATSIICore.EAttributeType.CTV_G7:
					output = EGraphView.CTV;
					break;
				default:
					// Any attribute not listed, DotGainFullG7 included, falls back to Density
					// instead of throwing.
					output = EGraphView.Density;
					break;
			}

			return output;
		}
	}
}
