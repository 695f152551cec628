using AlraLio.Localization;

namespace ATSII.Localization
{
	/// <summary>
	/// The press tool's text under the name the older screens use: the same shared bundle as
	/// ATSII.ResourceBundlePressTool.
	/// </summary>
	public static class ResourceBundlePressTool
	{
		public static ResourceBundle GetResourceBundlePressTool()
		{
			return ATSII.ResourceBundlePressTool.GetResourceBundlePressTool();
		}
	}
}
