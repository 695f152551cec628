/*
 * Creates the profile-making object and the request objects that feed it, and hands back that same
 * CMgOutputProfile typed as each of its interfaces. Every method except GetProfilingStream is
 * virtual, so a test subclass can override them and supply its own objects.
 */
using ProxyPort;
using AlraLio.ColorEnumerations;
using ATSII.Profiling;
using ATSIICore;
using ATSIICore.Profiling;

namespace ATSII.ProfilingCreation
{
	/// <summary>
	/// This class is used as an object factory in order to facilitate the testing
	/// of the ProfilingTab.  This class supports the profiling tab util making a 
	/// ICC profile.
	/// </summary>
	public class ProfilingCreationFactory
	{
		public virtual CMgOutputProfile CreateProfileCreationObject(mgColorSpace space, mgPatchType patchType)
		{
			return new CMgOutputProfile(space, patchType);
		}

		public virtual ProfileRequestLABData CreateProfileLabData(IMgOutputPatches outputPatches, ProfilingTargetItem targetItem, ProfilingEnvironmentItem environment)
		{
			return new ProfileRequestLABData(outputPatches, targetItem, environment);
		}

		public virtual ProfileRequestSpectralData CreateProfileSpectralData(IMgOutputPatches outputPatches, 
																	ProfilingTargetItem targetItem, 
																	ProfilingEnvironmentItem environment, 
																	EIllumObs illumObs, 
																	ProfilingCgatsFileFactory cgatsFactory,
														  			ICurrentSystemCalSpaceType currentSystemCalSpaceType) 
		{
			return new ProfileRequestSpectralData(outputPatches, targetItem, environment, illumObs, cgatsFactory, currentSystemCalSpaceType);
		}

		/// <summary>
		/// Each Get...Interface method returns its argument typed as the interface, so callers
		/// working with patches, inks, tables, make, config or spot colors all share the one
		/// profile instance.
		/// </summary>
		public virtual IMgOutputPatches GetProfilingOutputPatchesInterface(CMgOutputProfile profile)
		{
			return profile;
		}

		public virtual IMgOutputInk GetProfilingOutputInkInterface(CMgOutputProfile profile)
		{
			return profile;
		}

		public virtual IMgOutputTable GetProfilingTableInterface(CMgOutputProfile profile)
		{
			return profile;
		}

		public virtual IMgProfileMake GetProfilingMakeInterface(CMgOutputProfile profile)
		{
			return profile;
		}

		public virtual IMgProfileConfig GetProfilingConfigInterface(CMgOutputProfile profile)
		{
			return profile;
		}

		/// <summary>
		/// Not virtual, so a test subclass cannot override it. It converts with an explicit cast
		/// rather than returning the profile as is.
		/// </summary>
		public CMgProfileStream GetProfilingStream(CMgOutputProfile profile)
		{
			return (CMgProfileStream)profile;
		}

		public virtual IMgNamedChannels GetProfilingSpotColorInterface(CMgOutputProfile profile)
		{
			return profile;
		}
	}
}
