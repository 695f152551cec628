using AlraLio.Utility;

namespace ATSII.SpotMeasurement
{
    /// <summary>
    /// Interface that represents the review settings button
    /// </summary>
    public interface ISpotActivationView
    {
		/// <summary>
		/// When someone requests the spot measurement to either be ON or OFF
		/// tell everyone about.
		/// </summary>
		event AlraLio.Utility.GenericEventHandler ActivationToggleRequest;

		/// <summary>
		/// Set the button to the activated state
		/// </summary>
		bool Active{ set;}

		/// <summary>
		/// Set the button enable state
		/// </summary>
		bool Enabled{ set;}

    }
}
