/*
 * Turns a verified chart measurement into an output colour profile on a background thread.
 * GenerateProfile packs the job's target, options, environment and illuminant, together with the
 * measurement, into a ProfileGenerationLongTask. It wraps the task in a LongTaskWorker, starts it
 * at below-normal priority and returns at once. The task configures a factory-made profile object,
 * copies the measured spectra onto its patches and, depending on settings, builds and saves the
 * .icm file, the measurement files and the patch statistics. On completion FinishProfileCreation
 * reads the task's result and raises eDisplayFinish.
 */
using System;
using System.Threading;
using ATSII.Profile.Data;
using ATSII.Profiling;
using ATSII.ProfilingCreation;
using ATSIICore;
using ATSIICore.Jobs.Profile;
using ATSIICore.Profiling;
using ATSIICore.Util;
using ColorRegionViewer;
using GenericGUI;
using ProxyPort;
using Util;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.Threading;



namespace ATSII.Profile
{
	public class ProfileGenerator : IProfileGenerator
	{
	    private IJobProfileInfo m_jobProfileInfo;
		private readonly ProfilingCreationFactory m_profileFactory;
	    private readonly PressToolOptionsFromIniFile _pressToolOptions;
		private bool bProfileCreationResult;

		/// <summary>
		/// Replaced on every GenerateProfile call; FinishProfileCreation reads the result of
		/// whichever task is current.
		/// </summary>
		ProfileGenerationLongTask m_longTask;
		private Thread m_thGenerateProfile;
		public event DisplayProfileProgressDelegate eDisplayProgress;
		public event DisplayProfileFinishDelegate eDisplayFinish;


		/////////////////////////////////////////////////////////////////////
		// constructor
		/////////////////////////////////////////////////////////////////////
        public ProfileGenerator(IJobProfileInfo jobProfileInfo, ProfilingCreationFactory profileFactory, PressToolOptionsFromIniFile pressToolOptions)
		{
            if(jobProfileInfo == null)
            {
                throw new ArgumentNullException("jobProfileInfo");
            }

		    if (profileFactory == null)
		    {
		        throw new ArgumentNullException("profileFactory");
		    }

			m_jobProfileInfo = jobProfileInfo;
			m_profileFactory = profileFactory;
		    _pressToolOptions = pressToolOptions;
		}

		/// <summary>
		/// Always returns true, so the validation-failure branch in ProfileBusinessLogic is never
		/// taken with this generator.
		/// </summary>
		public bool ValidateMeasuredProfile(MeasuredProfile TheProfile)
		{
			return true;
		}

		/////////////////////////////////////////////////////////////////////
		// GetSpectroMeasuredData
		/////////////////////////////////////////////////////////////////////
		public static mgPatchData[] GetSpectroMeasuredData(MeasuredProfile deviceData, int nNumPatches)
		{
			// Flattens the tiers in order, tier 1 first. With tiers of 3 and 2 patches, tier 1
			// fills indices 0–2 and tier 2 fills 3–4. nNumPatches must be at least the total
			// measured count or the write throws IndexOutOfRangeException, and any slots beyond
			// the measured count stay null.
			mgPatchData[] measuredData = new mgPatchData[nNumPatches];

			int nPatchIndex = 0;
			for (int nTier = 0; nTier < deviceData.NumberOfTiers; nTier++)
			{
				// GetTier takes 1-based tier numbers, hence nTier + 1.
				MeasuredProfilePatch[] profilePatches = deviceData.GetTier(nTier + 1);
				foreach(MeasuredProfilePatch profilePatch in profilePatches)
				{
					// Only the M0 reflectance curve of each patch is used.
					double[] profSpecData = profilePatch.M0Refls;

					measuredData[nPatchIndex++] = ColorUtility.ConvertSpectralDataToMgPatchData(profSpecData);
				}
			}
			return measuredData;
		}

		/////////////////////////////////////////////////////////////////////
		// PrioritizeProfileCancel
		/////////////////////////////////////////////////////////////////////
		public void PrioritizeProfileCancel()
		{
			// Requires a prior GenerateProfile call, which is the only place m_thGenerateProfile
			// is assigned.
			if (m_thGenerateProfile.IsAlive)
			{
				// Lifts the generation thread from BelowNormal so it gets more processor time;
				// nothing is stopped here.
				m_thGenerateProfile.Priority = ThreadPriority.Normal;
			}
		}

		/////////////////////////////////////////////////////////////////////
		// GenerateProfile
		/////////////////////////////////////////////////////////////////////
        public bool GenerateProfile(MeasuredProfile TheProfile, IJobProfileInfo jobProfileInfo, ICurrentSystemCalSpaceType currentCalSpaceType)
		{
		    // eDisplayProgress is passed as its current delegate value, so only handlers attached
		    // before this call receive the task's progress reports.
		    m_longTask = new ProfileGenerationLongTask(jobProfileInfo.ProfilingTarget, jobProfileInfo.ProfilingOptions, jobProfileInfo.ProfilingEnvironment, jobProfileInfo.GetIllumOBS(), TheProfile, m_profileFactory, eDisplayProgress, _pressToolOptions, currentCalSpaceType);

		    GenericGUI.LongTaskWorker taskWorker = new LongTaskWorker(m_longTask, AlraLio.Localization.CultureManager.Culture);
            // Registered before the thread starts, so the worker's completion delegate already
            // includes FinishProfileCreation when the task runs.
            taskWorker.eLongTaskCompleteDelegate += FinishProfileCreation;

			m_thGenerateProfile = ThreadUtility.CreateAndStartThread(taskWorker.DoTask, "Profile Generator Thread", ThreadPriority.BelowNormal);

			// Returns true once the thread has started; success or failure is reported later
			// through eDisplayFinish.
			return true;
		}

		public void FinishProfileCreation()
		{
            // The result is also kept in bProfileCreationResult. eDisplayFinish is raised without
            // a null check, so a handler must be attached.
            bProfileCreationResult = m_longTask.GetResult();
			eDisplayFinish(bProfileCreationResult);
		}

        private class ProfileGenerationLongTask : ILongTask
        {
            private ProfilingTargetItem m_targetItem;
            private ProfilingOptionsItem m_optionsItem;
            private ProfilingEnvironmentItem m_environment;
            private EIllumObs m_illuminant;
            private MeasuredProfile m_deviceData;
            private ProfilingCreationFactory m_profileFactory;
            private readonly PressToolOptionsFromIniFile _pressToolOptions;
            private readonly ICurrentSystemCalSpaceType _currentSystemCalSpaceType;

            private bool m_bResult;
            private event DisplayProfileProgressDelegate m_eDisplayProgress;

            public ProfileGenerationLongTask(ProfilingTargetItem targetItem, ProfilingOptionsItem optionsItem, ProfilingEnvironmentItem environment, EIllumObs illuminant, MeasuredProfile deviceData, ProfilingCreationFactory profileFactory, DisplayProfileProgressDelegate eDisplayProgress, PressToolOptionsFromIniFile pressToolOptions, ICurrentSystemCalSpaceType currentSystemCalSpaceType)
            {
                m_targetItem = targetItem;
                m_optionsItem = optionsItem;
                m_environment = environment;
                m_illuminant = illuminant;
                m_deviceData = deviceData;
                m_profileFactory = profileFactory;
                _pressToolOptions = pressToolOptions;
                _currentSystemCalSpaceType = currentSystemCalSpaceType;
                m_eDisplayProgress = eDisplayProgress;
            }
            
            public ProfileGenerationLongTask(IJobProfileInfo jobProfileInfo, ProfilingCreationFactory profileFactory)
            {
                m_targetItem = jobProfileInfo.ProfilingTarget;
                m_optionsItem = jobProfileInfo.ProfilingOptions;
                m_environment = jobProfileInfo.ProfilingEnvironment;
                m_illuminant = jobProfileInfo.GetIllumOBS();
                m_profileFactory = profileFactory;
            }

            #region ILongTask Members

            public void DoTask(object obj)
            {
                // Stays false unless every step in the try block completes.
                bool bResult = false;

                // Created before the try so the finally block always has an object to dispose,
                // even when CreateProfileCreationObject throws.
                CMgOutputProfile pOutputProfile = new CMgOutputProfile();

                try
                {
                    pOutputProfile = m_profileFactory.CreateProfileCreationObject(m_targetItem.TargetColorSpace, mgPatchType.mgPatchType_Color);

                    IMgOutputPatches pOutputPatches = m_profileFactory.GetProfilingOutputPatchesInterface(pOutputProfile);

                    pOutputPatches.Scrambled = m_targetItem.TargetScrambled;

                    // The ink limit is sized to the number of colorants in the target colour
                    // space.
                    CMgInkLimit InkLimit = new CMgInkLimit(CMgColorTools.GetNumOfColorants(m_targetItem.TargetColorSpace));
                    InkLimit.MaxTotalInk = m_targetItem.TargetInkLimit;
                    pOutputPatches.PreInkLimit = InkLimit;
                    pOutputPatches.CalcPatches(m_targetItem.TargetType, m_targetItem.TargetSubtype);

                    int nNumPatches = pOutputPatches.NumPatches;
                    CMgOutputPatch[] TherePatches = pOutputPatches.Patches;
                    // Measured data is matched to the calculated patches purely by position. The
                    // tier-by-tier measurement order therefore has to match the patch order that
                    // CalcPatches produces.
                    mgPatchData[] TheProfileData = GetSpectroMeasuredData(m_deviceData, nNumPatches);
                    for (int p = 0; p < nNumPatches; p++)
                    {
                        TherePatches[p].DstData = TheProfileData[p];
                    }
                    pOutputPatches.Patches = TherePatches;

                    IMgOutputInk pOutputInk = m_profileFactory.GetProfilingOutputInkInterface(pOutputProfile);

                    pOutputInk.TotalMaxInk = m_optionsItem.TotalInkMax;
                    pOutputInk.set_BlackCurve(m_optionsItem.BlackCurveType, new mgPoint[0]);
                    // The UI black generation amount is first converted to the library's scale by
                    // ConvertBlackGenerationAmountToMPLValue.
                    pOutputInk.set_BlackReplacement(false, ConvertBlackGenerationAmountToMPLValue(m_optionsItem.BlackGenAmount, m_optionsItem.BlackGenType));
                    pOutputInk.set_ChannelMaxInk(3, m_optionsItem.BlackInkMax);

                    IMgOutputTable pOutputTable = m_profileFactory.GetProfilingTableInterface(pOutputProfile);

                    pOutputTable.GridSize = m_optionsItem.TableResolution;
                    pOutputTable.BlendLevel = 0;

                    IMgProfileConfig pProfileConfig = m_profileFactory.GetProfilingConfigInterface(pOutputProfile);

                    pProfileConfig.RenderingIntent = m_optionsItem.RenderingIntent;
                    
                    ProfilingMappingIlluminant profilingMappingIlluminant = new ProfilingMappingIlluminant();
                    // The job's illuminant/observer value is mapped to a separate illuminant and
                    // observer, and the illuminant is then converted to the library's standard
                    // illuminant for that observer.
                    AItemIlluminantObserver itemIlluminantObserver = profilingMappingIlluminant.GetMappingIlluminant(m_illuminant);
                    pProfileConfig.Illuminant = CMgSpectralTools.MapStdIlluminant(itemIlluminantObserver.GetIlluminant(), itemIlluminantObserver.GetObserver());
                    pProfileConfig.Observer = itemIlluminantObserver.GetObserver();

					// Set the spot color names, if any
					if (m_targetItem.SpotColors.Length > 0)
					{
						IMgNamedChannels pSpotColorInterface = m_profileFactory.GetProfilingSpotColorInterface(pOutputProfile);
						// With two spot colours, their names go to colorant indices 5 and 6.
						for (int i = 0; i < m_targetItem.SpotColors.Length; i++)
						{
							// There are 4 locked colorants, so the spot colors are at index 5 and up.
							pSpotColorInterface.set_ColorantName(5 + i, m_targetItem.SpotColors[i].ClrName);
						}
					}

					IMgProfileMake pProfileMaker = m_profileFactory.GetProfilingMakeInterface(pOutputProfile);

                    // Created whether or not a profile file is saved, because the measurement-data
                    // and statistics files below are written from it.
                    ProfileRequestSpectralData regionViewerData = m_profileFactory.CreateProfileSpectralData(pOutputProfile, m_targetItem, m_environment, m_illuminant, new ProfilingCgatsFileFactory(), _currentSystemCalSpaceType);

                    // The profile is built only when it is to be saved; measurement files may
                    // still be written without building.
                    if (m_environment.SaveProfileFile)
                    {
                        BuildProfile(pOutputProfile, pProfileMaker);
                        SaveProfile(m_environment, pOutputProfile);
                    }

                    SaveProfiliningData(m_environment, regionViewerData);

                    if (_pressToolOptions.GetGenerateProfilingStatisticsFile())
                    {
                        SaveProfilingPatchStatistics(m_environment, regionViewerData);
                    }

                    bResult = true;
                }
                catch (ApplicationException)
                {
                }
                finally
                {
                    pOutputProfile.Dispose();
                }

                // Assigned after the try, so when an exception escapes, m_bResult keeps its
                // previous value.
                m_bResult = bResult;
            }

            /// <summary>
            /// Types other than SELECTIVE always give 100. For SELECTIVE the UI amount is reversed
            /// and scaled by 0.99, so 0 gives 99.0 and 50 gives 49.5. The input is not clamped, so
            /// 120 gives -19.8.
            /// </summary>
            public static double ConvertBlackGenerationAmountToMPLValue(int nBlackGenAmount, eBlackGenerationType genType)
            {
                //convert the UI to MPL numbers
                double dMPLAmount = 100;
                if (genType == eBlackGenerationType.SELECTIVE)
                {
                    // MPL is inversed with the 100% being in severe black reduction and
                    // 0% being in close to full black generation. So calculation
                    // will result in UI 100% = MPL 1%
                    // closer to 99% black reduction UI value we get the closer to 100% black reduction in MPL 
                    dMPLAmount = 99.0 * (100.0 - nBlackGenAmount) / 100.0;
                }
                return dMPLAmount;
            }

            public void BuildProfile(CMgOutputProfile outputProfile, IMgProfileMake outputMake)
            {
                // Build progress goes through DisplayProgress to the delegate captured at
                // construction, so those handlers receive the build's percentages and messages.
                ProgressIndicator pProgressIndicator = new ProgressIndicator(DisplayProgress);

                outputProfile.SetProgressIndicator(pProgressIndicator);

                outputMake.Build();
            }

            public void SaveProfile(ProfilingEnvironmentItem environment, CMgOutputProfile outputProfile)
            {
                CMgProfileStream pOutputStream = m_profileFactory.GetProfilingStream(outputProfile);
                string fileDateTimeHack = ProfilingUtility.CreateFileDateTime();
                pOutputStream.Description = environment.ProfileFileName + " " + fileDateTimeHack;
                ProfilingUtility.CreateDirectory(environment.ProfileFolderName);
                // With folder "Out" and name "Press", the file is "Out\Press <timestamp>.icm". The
                // embedded description uses the same name and timestamp without the folder or
                // extension, and the folder is created before saving.
                string fileName = environment.ProfileFolderName + "\\" + environment.ProfileFileName + " " + fileDateTimeHack + ".icm";
                m_profileFactory.GetProfilingMakeInterface(outputProfile).SaveAs(fileName);
            }

            public void SaveProfiliningData(ProfilingEnvironmentItem environment, ProfileRequestInstrument ProfilingData)
            {
                // A CGATS file needs both a FileFormat above zero and SaveProfileMeasuredData; the
                // MPD file needs only SaveProfileMeasuredData.
                if (environment.FileFormat > 0 && environment.SaveProfileMeasuredData)
                {
                    ProfilingData.SaveCGATSFile();
                }
                if (environment.SaveProfileMeasuredData)
                {
                    ProfilingData.SaveProfilerMpdFile();
                }
            }

            public void SaveProfilingPatchStatistics(ProfilingEnvironmentItem environment, ProfileRequestInstrument ProfilingData)
            {
                ProfilingData.SaveProfilerPatchStatisticsFile();
            }

            public bool DisplayProgress(int nPerc, string strMessage)
            {
                // With several handlers attached, the value returned is the last handler's. There
                // is no null check, so the delegate must be non-null.
                return m_eDisplayProgress(nPerc, strMessage);
            }

            public bool GetResult()
            {
                return m_bResult;
            }
            #endregion
        }
    }
}
