using System;
using System.Diagnostics;
using System.IO;
using ATSIICore;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.ColorCert;
using ATSIICore.JDF;
using ATSIICore.JobList;
using ATSIICore.JobLoading;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.OutputGenerator;
using ATSIICore.Util;
using AlraLio.Utility.Application;
using NUnit.Framework;
using NMock;
using System.Drawing;
using AlraLio.ColorLibIII;
using AlraLio.XdsIII;
using System.Collections;
using AlraLio.Utility.IniFile;
using SolraRa;
using System.Collections.Generic;
using ATSII.JobLoading;
using ATSII.UI;
using AlraLio.Utility;
using AlraLio.IntelliTraxBCP;

namespace ATSII
{
    /// <summary>
    /// Business logic for choosing and loading jobs.
    /// </summary>
    public class JobChooserBusinessLogic
    {
        #region Data Members
        /// <summary>
        /// The job list that keeps track of names and available projects.
        /// </summary>
        private readonly JobList m_jobList;

        /// <summary>
        /// The list of job names for the CIP4 inbox folder.  
        /// </summary>
        private List<string> m_jobNameListCIP4;

        /// <summary>
        /// The list of job names for the ColorCert inbox folder.  
        /// </summary>
        private List<string> m_jobNameListColorCert;

        /// <summary>
        /// The list of projects.
        /// </summary>
        private readonly ArrayList m_projects;
        /// <summary>
        /// The job loader. Loads the jobs and projects
        /// </summary>
        private readonly JobLoader m_jobLoader;
        /// <summary>
        /// The job loader for the CIP4 jobs.
        /// </summary>
        private readonly JobLoaderFromFile m_jobLoaderFromCIP4;
        /// <summary> 
        /// The job loader for the Color Cert jobs.
        /// </summary>
        private readonly JobLoaderFromFile m_jobLoaderFromColorCert;
        /// <summary>
        /// The job loader for the Belrero jobs.
        /// </summary>
        private readonly JobLoaderFromFile m_jobLoaderFromBelrero;
        /// <summary>
        /// Manages the loading of a job into the job container.
        /// </summary>
        private readonly IJobContainerLoader m_jobContainerLoader;
        /// <summary>
        /// The cip4 jdf inbox.
        /// </summary>
        private readonly JDFInbox m_jdfInbox;
        /// <summary>
        /// The color cert inbox.
        /// </summary>
        private readonly ColorCertInbox m_colorCertInbox;
        /// <summary>
        /// The mechanism used to translate the names of the jobs that are in the inbox's folders into ColorCert, CIP4, and Belrero names.
        /// </summary>
        private readonly BelreroInboxMapper m_belreroInboxMapper;
        /// <summary>
        /// For ProxyPort.
        /// </summary>
        private readonly bool m_bIsAppDensityOnly;
        /// <summary>
        /// The Application Type of the app (ProxyPort, PressTool).
        /// </summary>
        private readonly EApplicationType m_applicationType;
        /// <summary>
        /// Handles overwriting of jobs that already exist.
        /// </summary>
        private readonly IRenameDeleteHandler _renameDeleteHandler;
        /// <summary>
        /// Holds the configuration for PressTool.
        /// </summary>
        private readonly IConfigurationSettings _configurationSettings;

        /// <summary>
        /// Option monitor type
        /// </summary>
        private readonly IInstrumentOpticsType _opticsType;

        private readonly PressToolOptionsFromIniFile _pressToolINIFile;
        /// <summary>
        /// The ATS2 INI File which contains ATS2 Specific INI Entries
        /// </summary>
        private readonly ATS2IniFile _ats2INIFile;

        private readonly ITVFHandlerContainer m_tvfHandlerContainer;
        #endregion


        /// <summary>
        /// Leaves every field null and runs no reload, so only a subclass that overrides the
        /// members it uses can work from this constructor.
        /// </summary>
        protected JobChooserBusinessLogic()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="jobList">The job list that keeps track of names and projects. Cannot be null.</param>
        /// <param name="jobLoader">The object that loads a job from disk. Cannot be null.</param>
        /// <param name="tvfHandlerContainer"></param>
        /// <param name="jobLoaderFromCIP4">The object that loads a CIP4 job. Cannot be null.</param>
        /// <param name="jobContainerLoader">Object to load jobs into the DataModule and JobContainer.</param>
        /// <param name="jdfInbox">The cip4 jdf inbox. Cannot be null.</param>
        /// <param name="colorCertInbox">The color cert inbox.</param>
        /// <param name="belreroInboxMapper">The mechanism used to translate the names of the jobs that are in the inbox's folders into ColorCert, CIP4, and Belrero names. Cannot be null.</param>
        /// <exception cref="System.ArgumentNullException">If one of the required inboxes, loaders or the job list is null.</exception>
        public JobChooserBusinessLogic(JobList jobList, 
                                        JobLoader jobLoader,
                                        ITVFHandlerContainer tvfHandlerContainer,
                                        JobLoaderFromFile jobLoaderFromCIP4,
                                        JobLoaderFromFile jobLoaderFromColorCert,
                                        JobLoaderFromFile jobLoaderFromBelrero,
                                        IJobContainerLoader jobContainerLoader,
                                        JDFInbox jdfInbox,
                                        ColorCertInbox colorCertInbox,
                                        BelreroInboxMapper belreroInboxMapper,
                                        bool bIsAppDensityOnly,
                                        EApplicationType applicationType,
                                        IRenameDeleteHandler renameDeleteHandler,
                                        IConfigurationSettings configurationSettings,
                                        IInstrumentOpticsType opticsType,
                                        PressToolOptionsFromIniFile pressToolIniFile,
                                        ATS2IniFile ats2INIFile)
        {
            // Only these seven arguments are checked. The ColorCert loader, the ColorCert inbox,
            // the TVF handler container and the settings objects may be null here and only fail
            // when a method first uses them.
            if (jobList == null)
            {
                throw new ArgumentNullException("jobList");
            }
            if (jobLoader == null)
            {
                throw new ArgumentNullException("jobLoader");
            }
            if (jobLoaderFromCIP4 == null)
            {
                throw new ArgumentNullException("jobLoaderFromCIP4");
            }
            if (jobLoaderFromBelrero == null)
            {
                throw new ArgumentNullException("jobLoaderFromBelrero");
            }
            if (jobContainerLoader == null)
            {
                throw new ArgumentNullException("jobContainerLoader");
            }
            if (jdfInbox == null)
            {
                throw new ArgumentNullException("jdfInbox");
            }
            if (belreroInboxMapper == null)
            {
                throw new ArgumentNullException("belreroInboxMapper");
            }

            this.m_jobList = jobList;
            this.m_jobLoader = jobLoader;
            m_tvfHandlerContainer = tvfHandlerContainer;
            this.m_jobLoaderFromCIP4 = jobLoaderFromCIP4;
            this.m_jobLoaderFromColorCert = jobLoaderFromColorCert;
            this.m_jobLoaderFromBelrero = jobLoaderFromBelrero;
            this.m_jobContainerLoader = jobContainerLoader;
            this.m_jdfInbox = jdfInbox;
            this.m_colorCertInbox = colorCertInbox;
            this.m_belreroInboxMapper = belreroInboxMapper;
            m_projects = new ArrayList();
            m_bIsAppDensityOnly = bIsAppDensityOnly;
            m_applicationType = applicationType;
            _renameDeleteHandler = renameDeleteHandler;
            _configurationSettings = configurationSettings;
            _opticsType = opticsType;
            _pressToolINIFile = pressToolIniFile;
            _ats2INIFile = ats2INIFile;
            // The constructor already reads all inboxes and reloads the job list, so every inbox
            // and the job list must be usable before construction ends.
            InitializeProjectsAndJobNames();
        }

        #region Public properties

        /// <summary>
        /// Read-only property that returns the array of CIP4 job names, as they were read
        /// from the input folder at the last reload.
        /// </summary>
        public virtual string[] JobNamesCIP4
        {
            get
            {
                // ToArray returns a copy, so callers cannot change the stored list.
                return m_jobNameListCIP4.ToArray();
            }
        }

        /// <summary>
        /// Read-only property that returns the array of ColorCert job names, as they were read
        /// from the input folder at the last reload.
        /// </summary>
        public virtual string[] JobNamesColorCert
        {
            get
            {
                return m_jobNameListColorCert.ToArray();
            }
        }

        /// <summary>
        /// Accessor for the list of Solrara names in the Belrero inbox.
        /// </summary>
        public virtual string[] JobNamesBelrero
        {
            get
            {
                // Unlike the CIP4 and ColorCert properties, this asks the mapper on every access
                // and is not a snapshot from the last reload.
                return (string[])GetSolraRaNamesFromBelreroInbox().ToArray(typeof(string));
            }
        }

        /// <summary>
        /// Read-only property that returns the array of all the projects.
        /// </summary>
        public virtual string[] Projects
        {
            get
            {
                return (string[])m_projects.ToArray(typeof(string));
            }
        }

        public virtual string[] CurrentProjects
        {
            get
            {
                return m_jobList.CurrentProjects;
            }
        }


        /// <summary>
        /// Accessor for the application density only property.
        /// </summary>
        /// <returns>True for ProxyPort, false otherwise.</returns>
        public virtual bool ApplicationDensityOnly
        {
            get
            {
                return m_bIsAppDensityOnly;
            }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Gets the job names for a project.
        /// </summary>
        /// <param name="strProject">The project name.</param>
        /// <returns>Array of string objects.</returns>
        public virtual String[] GetJobNamesForProject(String strProject)
        {
            return m_jobList.GetJobNamesForProject(strProject);
        }

        /// <summary>
        /// Initializes the Projects and Jobs from the job list.
        /// </summary>
        public void InitializeProjectsAndJobNames()
        {
            ReloadProjectsAndJobNames();
        }

        /// <summary>
        /// Reloads the Projects from the job list.
        /// </summary>
        public virtual void ReloadProjectsAndJobNames()
        {
            // Refresh the lists of job names and clear the projects.
            m_jobNameListCIP4 = GetCIP4JobNamesFromJDFInbox();
            m_jobNameListColorCert = GetColorCertJobNamesFromColorCertInbox();

            // The list is cleared before it is refilled, so repeated reloads do not duplicate
            // projects.
            m_projects.Clear();

            // Load the projects.
            m_jobList.ReloadProjectsAndJobNames();

            string[] projects = m_jobList.Projects;

            // Array.Sort uses the default culture-aware string comparison, for example "Z Project"
            // after "E Project". This sorts the array returned by the job list in place.
            Array.Sort(projects);
            m_projects.AddRange(projects);
        }

        private void AddJobInfo(IJobInfo jobInfo)
        {
            m_jobList.AddJobInfo(jobInfo);
        }

        /// <summary>
        /// Accessor to determine if a job name already exists in the declared project.
        /// </summary>
        public virtual bool DoesJobNameExist(String strJobName, String strProject)
        {
            return m_jobList.DoesJobNameExist(strJobName, strProject);
        }

        /// <summary>
        /// Loads the job into the job container and, for perfecting jobs, loads both sides of the press.
        /// </summary>
        /// <param name="job">job to load into the container</param>
        protected Job PostLoadJobOperations(Job job)
        {
            // Load job into data module and job container
            m_jobContainerLoader.LoadJob(job);

            // <PCP Test Chart>
            if (m_tvfHandlerContainer.GetTVFFileHandler().Handle(ETVFStartActivity.InitialJobLoad, true) && job.IsPerfecting())
            {
                // For a perfecting job the back side is loaded first (front false, not user
                // initiated). The handler is then called again with false before the front side is
                // loaded as user initiated. The tests check this order.
                m_jobContainerLoader.LoadSideOfPerfectingPress(false, false);
                // This second call gets the handler's InitialJobLoad step again with false between
                // the two sides. Its result is ignored.
                m_tvfHandlerContainer.GetTVFFileHandler().Handle(ETVFStartActivity.InitialJobLoad, false);
                m_jobContainerLoader.LoadSideOfPerfectingPress(true, true);
            }
            // </PCP Test Chart>

            return job;
        }

        /// <summary>
        /// Selects a job that is already in the project list and loads from the job bag in the specified project.
        /// </summary>
        /// <param name="strProjectName">Name of the project</param>
        /// <param name="strJobName">Name of the job.</param>
        /// <param name="strRunAgainInProjectName">Name of old project the job is loaded from.</param>
        /// <param name="strRunAgainOnJobName">Name of old job the job is loaded from.</param>
        /// <returns>Job that has finished loading.</returns>
        public virtual Job LoadRunAgainJob(string strProjectName, string strJobName, string strRunAgainInProjectName, string strRunAgainOnJobName)
        {
            if (strJobName == null)
            {
                throw new ArgumentNullException("strJobName");
            }

            if (strJobName.Equals(""))
            {
                throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Job Name cannot be empty string"));
            }

            if (strRunAgainOnJobName == null)
            {
                throw new ArgumentNullException("strRunAgainOnJobName");
            }

            if (strRunAgainOnJobName.Equals(""))
            {
                throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Run again Job Name cannot be empty string"));
            }

            Job job = m_jobLoader.LoadRunAgainJob(strProjectName, strJobName, strRunAgainInProjectName, strRunAgainOnJobName, ApplicationDensityOnly, m_applicationType, _configurationSettings, 
                                                 _opticsType, _pressToolINIFile, _ats2INIFile);
            // The job info is added before the container load. A failure in PostLoadJobOperations
            // therefore leaves the job listed.
            AddJobInfo(job);
            
            return PostLoadJobOperations(job);
        }

        /// <summary>
        /// By default, gets the newly named job from the selected project
        /// </summary>
        /// <param name="strProject">The name of the selected project.</param>
        /// <param name="strNewProject">The name of the new running project.</param>
        /// <param name="strJobName">The name of the job that is in the selected project.</param>
        /// <returns>Job that has finished loading.</returns>
        public virtual Job LoadJob(string strProject, string strNewProject, string strJobName)
        {
            if (strJobName == null)
            {
                throw new ArgumentNullException("strJobName");
            }

            if (strJobName.Equals(""))
            {
                throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Job Name cannot be empty string"));
            }

            if (strNewProject == null)
            {
                throw new ArgumentNullException("strNewProject");
            }

            if (strNewProject.Equals(""))
            {
                throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("New Project name must contain characters."));
            }

            // The source project may be empty; only null is rejected.
            if (strProject == null)
            {
                throw new ArgumentNullException("strProject");
            }

            // Create a new job from the archive.
            Job job = m_jobLoader.CreateJob(strProject, strNewProject, strJobName, ApplicationDensityOnly, m_applicationType, _configurationSettings, _opticsType, _pressToolINIFile, _ats2INIFile);

            // Here the job goes into the container before its info is added to the job list.
            // LoadRunAgainJob does these two steps in the reverse order.
            job = PostLoadJobOperations(job);
            
            AddJobInfo(job);
            
            return job;
        }

        /// <summary>
        /// Loads a CIP4 job based on the file name and project name. 
		/// Returns a pointer to the job object so loading can be canceled if needed.
        /// </summary>
		/// <param name="strCIP4FileName">The name of the CIP4 file in the input folder.</param>
		/// <param name="strProjectName">The name of the project in which to load the job.</param>
		/// <returns>Job that was loaded.</returns>
        /// <exception cref="ArgumentNullException">If strCIP4FileName is null.</exception>
        /// <exception cref="ArgumentException">If strCIP4FileName is empty string.</exception>
		public virtual Job LoadCIP4Job(string strCIP4FileName, string strProjectName)
		{
			if (strCIP4FileName == null)
			{
				throw new ArgumentNullException("strCIP4FileName");
			}
        
			if (strCIP4FileName.Equals(""))
			{
				throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("CIP4 Job Name cannot be empty string"));
			}

			return LoadJobFromFile(m_jobLoaderFromCIP4, strCIP4FileName, strProjectName, null);
		}

        /// <summary>
        /// Loads a color cert job based on the file name and project name. 
        /// Returns a pointer to the job object so loading can be canceled if needed.
        /// </summary>
        /// <param name="colorCertFileName">The name of the color cert file.</param>
        /// <param name="projectName">The name of the project in which to load the job.</param>
        /// <returns>Job that was loaded.</returns>
        /// <exception cref="ArgumentNullException">If colorCertFileName is null.</exception>
        /// <exception cref="ArgumentException">If projectName is empty string.</exception>
        public virtual Job LoadColorCertJob(string colorCertFileName, string projectName)
        {
            if (colorCertFileName == null)
            {
                throw new ArgumentNullException("colorCertFileName");
            }

            // Here the empty check is on projectName. An empty file name passes, and a null
            // projectName throws NullReferenceException from Equals.
            if (projectName.Equals(""))
            {
                throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ColorCertJobNameEmptyString"));
            }

            return LoadJobFromFile(m_jobLoaderFromColorCert, colorCertFileName, projectName, null);
        }

        /// <summary>
        /// Deletes the file from the inbox folder.
        /// </summary>
        /// <param name="ccFilePath"></param>
        private void DeleteColorCertFile(string ccFilePath)
        {
            // The file is only deleted when it exists.
            if (File.Exists(ccFilePath))
            {
                File.Delete(ccFilePath);
            }
        }


        /// <summary>
        /// The name of the project that is linked to the first Solrara in the belrero's inbox folder.
        /// </summary>
        /// <returns>The name of the project or the empty string if there is no Solrara.</returns>
        public virtual string GetProjectTemplateForAvailableSolraRa()
        {
            // The mapper is asked twice. Index 0 is the first name in the mapper's time-stamp
            // order.
            if (m_belreroInboxMapper.GetSolraRaNamesSortedByTimeStamp().Count < 1)
            {
                // An empty string, not null, means there is no Solrara.
                return "";
            }

            return m_belreroInboxMapper.GetProjectTemplateForSolraRa(0);
        }

        /// <summary>
        /// Loads a Solrara based on the job name and the project name.
        /// </summary>
        /// <param name="strSolraRaName">The name of the Solrara in the input folder.</param>
        /// <param name="strProjectName">The name of the project in which to load the job.</param> 
        /// <param name="newJobName"></param>
        /// <returns>Job that was loaded.</returns>
        /// <exception cref="ArgumentNullException">If strSolraRaName is null.</exception>
        public virtual Job LoadSolraRa(string strSolraRaName, string strProjectName, string newJobName)
        {
            if (strSolraRaName == null)
            {
                throw new ArgumentNullException("strSolraRaName");
            }

            if (strSolraRaName.Equals(""))
            {
                throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("SolraRa Name cannot be empty string"));
            }

            return LoadJobFromFile(m_jobLoaderFromBelrero, m_belreroInboxMapper.GetBelreroFullPathFileName(strSolraRaName), strProjectName, newJobName);
        }

       
        public virtual IJobInfo GetSolraRaInfo(string strSolraRaName, string strProjectName)
        {
            // Unlike LoadSolraRa, this does no empty-name check, no upload and no container
            // load; it only reads the file.
            return m_jobLoaderFromBelrero.LoadJobFromFile(m_belreroInboxMapper.GetBelreroFullPathFileName(strSolraRaName), strProjectName, _configurationSettings, _opticsType, _pressToolINIFile, _ats2INIFile);
        }
        #endregion

        /// <summary>
        /// Loads a foreign (ColorCert, CIP4 or Belrero) job.
        /// </summary>
        /// <param name="jobLoaderFromFile">The object that loads the job from file.</param>
        /// <param name="strJobFileName">The name of the file of the foreign job.</param>
        /// <param name="strProjectName">The name of the project in which to load the job.</param>
        /// <param name="newJobName">The new name of the job (i.e. the Solrara name). Optional.</param>
        /// <returns>Job that was loaded.</returns>
        public virtual Job LoadJobFromFile(JobLoaderFromFile jobLoaderFromFile, string strJobFileName, string strProjectName, string newJobName)
		{
            Job job = jobLoaderFromFile.LoadJobFromFile(strJobFileName, strProjectName, _configurationSettings, _opticsType, _pressToolINIFile, _ats2INIFile);

            // These two values are taken from the job read from the file before upload. The job
            // reloaded from the database further down is a separate object, and the ColorCert
            // branch copies them onto it.
            Dictionary<string, string> originalInkToCCMap = job.OriginalInkToCCMap;
            string strOriginalProjectLibName = job.OriginalProjectLibraryName;

            // A null name keeps the name read from the file. Only the Belrero path passes a name.
            if (newJobName != null)
            {
                job.SetJobName(newJobName);
            }

            // The overwrite handler is only asked when the name already exists in the project,
            // because of the short-circuit. If it declines, the import stops before anything is
            // uploaded.
            if (DoesJobNameExist(job.GetJobName(), job.GetProjectName()) && !_renameDeleteHandler.HandleOverwrite(job.GetProjectName(), job.GetJobName(), false))
            {
                throw new FileAlreadyImportedException(string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("The file associated with Job [{0}] has already been imported. Please open this job to continue working with it."), job.GetJobName()));
            }

            // The upload has to come before the reload below, because the reload reads the job
            // back by its project and job name.
            m_jobLoader.UploadJob(job, _configurationSettings, _pressToolINIFile, _ats2INIFile);

            // Load all the data from the database.
            Job reloadedJob = m_jobLoader.LoadExistingJob(job.GetProjectName(), job.GetJobName(), ApplicationDensityOnly, m_applicationType, _configurationSettings, _opticsType, _pressToolINIFile, _ats2INIFile);

            AddJobInfo(reloadedJob);
            
			// This compares the exact runtime type. A subclass of JobLoaderFromColorCertJob takes
			// this branch and skips ModifyJob.
			if ( jobLoaderFromFile.GetType() != typeof( JobLoaderFromColorCertJob ) )
			{
				PostLoadJobOperations(reloadedJob);
			}

			if ( jobLoaderFromFile.GetType() == typeof( JobLoaderFromColorCertJob ) )
			{
                var colorCertJobLoader = (JobLoaderFromColorCertJob)jobLoaderFromFile;

                // The original library name and ink map are restored onto the reloaded job before
                // ModifyJob, so ModifyJob sees the values from the imported file.
                reloadedJob.OriginalProjectLibraryName = strOriginalProjectLibName;
                reloadedJob.OriginalInkToCCMap = originalInkToCCMap;

                colorCertJobLoader.ModifyJob(reloadedJob);
                // For ColorCert jobs the container is loaded only after ModifyJob has changed the
                // job.
                PostLoadJobOperations(reloadedJob);

               AddJobInfo(reloadedJob);
			}
            
            // Returns the reloaded job that was put into the container and the job list.
            return reloadedJob;
		}

        /// <summary>
        /// Loads an existing job from a project based on the job name and the project name
        /// and loads it into the job container.
        /// </summary>
        /// <param name="strProjectName">The name of the project in which to load the job.</param> 
        /// <param name="strJobName">The name of the job in the project to load.</param> 
        /// <returns>Job that finished loading.</returns>
        /// <exception cref="ArgumentNullException">If strJobName is null.</exception>
        public virtual Job LoadExistingJob(string strProjectName, string strJobName)
        {
            if (strJobName == null)
            {
                throw new ArgumentNullException("strJobName");
            }

            if (strJobName.Equals(""))
            {
                throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Job Name cannot be empty string"));
            }

            Stopwatch sw = Stopwatch.StartNew();
            // The elapsed time is measured here but not used afterwards.
            Job job = m_jobLoader.LoadExistingJob(strProjectName, strJobName, ApplicationDensityOnly, m_applicationType, _configurationSettings, _opticsType, _pressToolINIFile, _ats2INIFile);
            sw.Stop();
            return PostLoadJobOperations(job);
        }

        /// <summary>
        /// Loads the job into the JobContainer.
        /// </summary>
        /// <param name="job">The job to save.</param>
        public void SaveJob(Job job)
        {
            // This only loads the container. It does no TVF handling and no perfecting side loads.
            m_jobContainerLoader.LoadJob(job);
        }

        #region Methods operating on the inboxes.
        /// <summary>
        /// Returns a list of all the cip4 job names in the JDF inbox, without the file extensions.
        /// </summary>
        /// <returns>List of the CIP4 job names. If there are no jobs the list is empty.</returns>
        protected virtual List<string> GetCIP4JobNamesFromJDFInbox()
        {
            // The names are changed in place in the list the inbox returned. Order is kept as the
            // inbox gives it.
            List<string> jobNameList = m_jdfInbox.GetInboxFileNamesSortedByTimeStamp();

            for (int i = 0; i < jobNameList.Count; i++)
            {
                string strName = jobNameList[i];

                // Remove the extension.
                int iIndex = strName.LastIndexOf('.');
                // Only the last extension is removed, for example "Job.1.jdf" becomes "Job.1". A
                // name without a dot stays whole, and ".jdf" becomes an empty string.
                if (iIndex > -1)
                {
                    strName = strName.Substring(0, iIndex);
                }

                jobNameList[i] = strName;
            }

            return jobNameList;
        }

        /// <summary>
        /// Returns a list of all the color cert job names in the color cert inbox, newest first, without the file extensions.
        /// </summary>
        /// <returns></returns>
        protected virtual List<string> GetColorCertJobNamesFromColorCertInbox()
        {
            List<string> jobNameList = m_colorCertInbox.GetInboxFileNamesSortedByTimeStamp();
            // Reverses the inbox's time-stamp order, so ColorCert names are listed in the opposite
            // order to CIP4 names.
            jobNameList.Reverse();
            for (int i = 0; i < jobNameList.Count; i++)
            {
                string strName = jobNameList[i];

                // Remove the extension.
                int iIndex = strName.LastIndexOf('.');
                if (iIndex > -1)
                {
                    strName = strName.Substring(0, iIndex);
                }

                jobNameList[i] = strName;
            }

            return jobNameList;
        }

        /// <summary>
        /// Returns a list of all the Solrara names sorted by time stamp.
        /// </summary>
        /// <returns></returns>
        protected virtual ArrayList GetSolraRaNamesFromBelreroInbox()
        {
            return m_belreroInboxMapper.GetSolraRaNamesSortedByTimeStamp();
        }
        #endregion

        #region Testing Code
        [TestFixture]
        public class JobChooserBusinessLogicTest
        {
            #region Data Members

            public JobChooserBusinessLogic m_bLogic;
            public JobListMock m_jobListMock;
            public JobLoaderMock m_jobLoaderMock;
            public JobLoaderFromFileMock m_jobLoaderFromCIP4Mock;
            public JobLoaderFromFileMock m_jobLoaderFromColorCertMock;
            public JobLoaderFromFileMock m_jobLoaderFromBelreroMock;
            public JDFInboxMock m_jdfInboxMock;
            public ColorCertInboxMock m_colorCertInboxMock;
            public BelreroInboxMapperMock m_belreroInboxMapperMock;
            public JobContainerLoaderMock m_JobContainerLoader;
            private DynamicMock m_mockJob;
            private DynamicMock m_opticsTypeMock;
            private RenameDeleteHandlerMock _renameDeleteHandlerMock;
            private ATS2IniFile m_ats2IniFile;
            private PressToolOptionsFromIniFile m_pressToolOptions;
            public DynamicMock m_tvfHandleContainerMock;

            #endregion

            [SetUp]
            public void SetUp()
            {
                m_jobListMock = new JobListMock();
                m_mockJob = new DynamicMock(typeof(Job));
                m_jobLoaderMock = new JobLoaderMock((Job)m_mockJob.MockInstance);
                m_jobLoaderFromCIP4Mock = new JobLoaderFromFileMock();
                m_jobLoaderFromColorCertMock = new JobLoaderFromFileMock();
                m_jobLoaderFromBelreroMock = new JobLoaderFromFileMock();
                m_JobContainerLoader = new JobContainerLoaderMock();
                m_jdfInboxMock = new JDFInboxMock();
                m_belreroInboxMapperMock = new BelreroInboxMapperMock();
                m_colorCertInboxMock = new ColorCertInboxMock();
                m_tvfHandleContainerMock = new DynamicMock(typeof(ITVFHandlerContainer));
                m_opticsTypeMock = new DynamicMock(typeof (IInstrumentOpticsType));
                _renameDeleteHandlerMock = new RenameDeleteHandlerMock();

                var iniFileFactoryTesting = new TestingINIFileFactory();
                m_ats2IniFile = new ATS2IniFile(iniFileFactoryTesting);
                m_pressToolOptions = new PressToolOptionsFromIniFile(iniFileFactoryTesting);


                // This construction already runs one reload against the empty mocks. Tests that
                // need filled mocks construct again or call ReloadProjectsAndJobNames.
                m_bLogic = new JobChooserBusinessLogic((JobList)m_jobListMock,
                                                        (JobLoader)m_jobLoaderMock,
                                                        (ITVFHandlerContainer)m_tvfHandleContainerMock.MockInstance,
                                                        (JobLoaderFromFile)m_jobLoaderFromCIP4Mock,
                                                        (JobLoaderFromFile)m_jobLoaderFromColorCertMock,
                                                        (JobLoaderFromFile)m_jobLoaderFromBelreroMock,
                                                        (IJobContainerLoader)m_JobContainerLoader,
                                                        (JDFInbox)m_jdfInboxMock,
                                                        (ColorCertInbox)m_colorCertInboxMock,
                                                        (BelreroInboxMapper)m_belreroInboxMapperMock,
                                                        false,
                                                        EApplicationType.Undefined_application,
                                                        _renameDeleteHandlerMock,
                                                        new ConfigurationSettings(),
                                                        (IInstrumentOpticsType)m_opticsTypeMock.MockInstance, 
                                                        m_pressToolOptions,
                                                        m_ats2IniFile);
            }

            public void TearDown()
            {
                m_mockJob.Verify();
                m_tvfHandleContainerMock.Verify();
                m_opticsTypeMock.Verify();
            }
            /// <summary>
            /// Tests for the constructor.
            /// </summary>
            [Test]
            public void testConstructor()
            {
                Assert.AreSame(m_jobListMock, m_bLogic.m_jobList);
                Assert.AreSame(m_jobLoaderMock, m_bLogic.m_jobLoader);
            }

            /// <summary>
            /// Tests for the null job list.
            /// </summary>
            [Test, ExpectedException(typeof(ArgumentNullException))]
            public void testConstrutorNullJobList()
            {
                new JobChooserBusinessLogic(null,
                                            (JobLoader)m_jobLoaderMock,
                                            null,
                                            (JobLoaderFromFile)m_jobLoaderFromCIP4Mock,
                                            (JobLoaderFromFile)m_jobLoaderFromColorCertMock,
                                            (JobLoaderFromFile)m_jobLoaderFromBelreroMock,
                                            m_JobContainerLoader,
                                            (JDFInbox)m_jdfInboxMock,
                                            (ColorCertInbox)m_colorCertInboxMock,
                                            (BelreroInboxMapper)m_belreroInboxMapperMock,
                                            false,
                                            EApplicationType.Undefined_application,
                                            _renameDeleteHandlerMock, 
                                            null, 
                                            null, 
                                            m_pressToolOptions, 
                                            m_ats2IniFile);
            }

            /// <summary>
            /// Tests for the null job loader.
            /// </summary>
            [Test, ExpectedException( typeof( ArgumentNullException ) )]
            public void testConstructorNullJobLoader()
            {
                new JobChooserBusinessLogic((JobList)m_jobListMock,
                                            null,
                                            null,
                                            (JobLoaderFromFile)m_jobLoaderFromCIP4Mock,
                                            (JobLoaderFromFile)m_jobLoaderFromColorCertMock,
                                            (JobLoaderFromFile)m_jobLoaderFromBelreroMock,
                                            m_JobContainerLoader,
                                            (JDFInbox)m_jdfInboxMock,
                                            (ColorCertInbox)m_colorCertInboxMock,
                                            (BelreroInboxMapper)m_belreroInboxMapperMock,
                                            false,
                                            EApplicationType.Undefined_application,
                                            _renameDeleteHandlerMock,
                                            null, 
                                            null, 
                                            m_pressToolOptions, 
                                            m_ats2IniFile);
            }


            /// <summary>
            /// Tests for the null job loader from CIP4.
            /// </summary>
            [Test, ExpectedException( typeof( ArgumentNullException ) )]
            public void testConstructorNullJobLoaderFromFileCIP4()
            {
                new JobChooserBusinessLogic((JobList)m_jobListMock,
                                            (JobLoader)m_jobLoaderMock,
                                            null,
                                            null,
                                            (JobLoaderFromFile)m_jobLoaderFromColorCertMock,
                                            (JobLoaderFromFile)m_jobLoaderFromBelreroMock,
                                            m_JobContainerLoader,
                                            (JDFInbox)m_jdfInboxMock,
                                            (ColorCertInbox)m_colorCertInboxMock,
                                            (BelreroInboxMapper)m_belreroInboxMapperMock,
                                            false,
                                            EApplicationType.Undefined_application,
                                            _renameDeleteHandlerMock,
                                            null,
                                            null, 
                                            m_pressToolOptions, 
                                            m_ats2IniFile);
            }

            /// <summary>
            /// Tests for the null job loader from Belrero
            /// </summary>
            [Test, ExpectedException( typeof( ArgumentNullException ) )]
            public void testConstructorNullJobLoaderFromFileBelrero()
            {
                new JobChooserBusinessLogic((JobList)m_jobListMock,
                                            (JobLoader)m_jobLoaderMock,
                                            null,
                                            (JobLoaderFromFile)m_jobLoaderFromCIP4Mock,
                                            (JobLoaderFromFile)m_jobLoaderFromColorCertMock,
                                            null,
                                            m_JobContainerLoader,
                                            (JDFInbox)m_jdfInboxMock,
                                            (ColorCertInbox)m_colorCertInboxMock,
                                            (BelreroInboxMapper)m_belreroInboxMapperMock,
                                            false,
                                            EApplicationType.Undefined_application,
                                            _renameDeleteHandlerMock,
                                            null,
                                            null, 
                                            m_pressToolOptions, 
                                            m_ats2IniFile);
            }

            /// <summary>
            /// Tests for the null job container loader.
            /// </summary>
            [Test, ExpectedException( typeof( ArgumentNullException ) )]
            public void testConstructorNullJobContainerLoader()
            {
                new JobChooserBusinessLogic((JobList)m_jobListMock,
                                            (JobLoader)m_jobLoaderMock,
                                            null,
                                            (JobLoaderFromFile)m_jobLoaderFromCIP4Mock,
                                            (JobLoaderFromFile)m_jobLoaderFromColorCertMock,
                                            (JobLoaderFromFile)m_jobLoaderFromBelreroMock,
                                            null,
                                            (JDFInbox)m_jdfInboxMock,
                                            (ColorCertInbox)m_colorCertInboxMock,
                                            (BelreroInboxMapper)m_belreroInboxMapperMock,
                                            false,
                                            EApplicationType.Undefined_application,
                                            _renameDeleteHandlerMock,
                                            null,
                                            null, 
                                            m_pressToolOptions, 
                                            m_ats2IniFile);
            }

            /// <summary>
            /// Tests for the null JDF inbox.
            /// </summary>
            [Test, ExpectedException( typeof( ArgumentNullException ) )]
            public void testConstructorNullJDFInbox()
            {
                new JobChooserBusinessLogic((JobList)m_jobListMock,
                                            (JobLoader)m_jobLoaderMock,
                                            null,
                                            (JobLoaderFromFile)m_jobLoaderFromCIP4Mock,
                                            (JobLoaderFromFile)m_jobLoaderFromColorCertMock,
                                            (JobLoaderFromFile)m_jobLoaderFromBelreroMock,
                                            m_JobContainerLoader,
                                            null,
                                            (ColorCertInbox)m_colorCertInboxMock,
                                            (BelreroInboxMapper)m_belreroInboxMapperMock,
                                            false,
                                            EApplicationType.Undefined_application,
                                            _renameDeleteHandlerMock,
                                            null,
                                            null, 
                                            m_pressToolOptions, 
                                            m_ats2IniFile);
            }


            /// <summary>
            /// Tests for the null Belrero Inbox Mapper.
            /// </summary>
            [Test, ExpectedException( typeof( ArgumentNullException ) )]
            public void testConstructorNullBelreroInbox()
            {
                new JobChooserBusinessLogic((JobList)m_jobListMock,
                                            (JobLoader)m_jobLoaderMock,
                                            null,
                                            (JobLoaderFromFile)m_jobLoaderFromCIP4Mock,
                                            (JobLoaderFromFile)m_jobLoaderFromColorCertMock,
                                            (JobLoaderFromFile)m_jobLoaderFromBelreroMock,
                                            m_JobContainerLoader,
                                            (JDFInbox)m_jdfInboxMock,
                                            (ColorCertInbox)m_colorCertInboxMock,
                                            null,
                                            false,
                                            EApplicationType.Undefined_application,
                                            _renameDeleteHandlerMock,
                                            null,
                                            null, 
                                            m_pressToolOptions, 
                                            m_ats2IniFile);
            }


            /// <summary>
            /// Tests the GetProjectTemplateForAvailableSolraRa method.
            /// </summary>
            [Test]
            public void test_GetProjectTemplateForAvailableSolraRa()
            {
                // Any element counts; only the list's Count is checked before index 0 is used.
                m_belreroInboxMapperMock.m_alInboxFiles.Add(new object());
                m_belreroInboxMapperMock.m_GetProjectTemplateForSolraRa_result = "Some Project Template";

                // invoke method
                Assert.AreEqual("Some Project Template", m_bLogic.GetProjectTemplateForAvailableSolraRa());
                Assert.AreEqual(1, m_belreroInboxMapperMock.m_GetProjectTemplateForSolraRa_called);
                // Shows that the first Solrara, index 0, is the one asked for.
                Assert.AreEqual(0, m_belreroInboxMapperMock.m_GetProjectTemplateForSolraRa_jobIndexIn);
            }

            /// <summary>
            /// Tests the GetProjectTemplateForAvailableSolraRa method if no Belrero jobs are present.
            /// </summary>
            [Test]
            public void test_GetProjectTemplateForAvailableSolraRa_noAvailableSolraRas()
            {
                m_belreroInboxMapperMock.m_alInboxFiles.Clear();
                Assert.AreEqual("", m_bLogic.GetProjectTemplateForAvailableSolraRa());
            }

            /// <summary>
            /// Tests the checking of the projects after construction.
            /// </summary>
            [Test]
            public void testCheckProjectsAfterConstruction()
            {
                m_jdfInboxMock.m_alInboxFiles.Add("AnyFileName");
                m_jobListMock.AddProject("A Project");
                m_jobListMock.AddProject("B Project");
                m_jobListMock.AddProject("C Project");
                m_jobListMock.AddProject("D Project");
                m_jobListMock.AddProject("E Project");
                m_jobListMock.AddProject("Z Project");


                m_bLogic = new JobChooserBusinessLogic((JobList)m_jobListMock,
                                            (JobLoader)m_jobLoaderMock,
                                            (ITVFHandlerContainer)m_tvfHandleContainerMock.MockInstance,
                                            (JobLoaderFromFile)m_jobLoaderFromCIP4Mock,
                                            (JobLoaderFromFile)m_jobLoaderFromColorCertMock,
                                            (JobLoaderFromFile)m_jobLoaderFromBelreroMock,
                                            (IJobContainerLoader)m_JobContainerLoader,
                                            (JDFInbox)m_jdfInboxMock,
                                            (ColorCertInbox)m_colorCertInboxMock,
                                            (BelreroInboxMapper)m_belreroInboxMapperMock,
                                            false,
                                            EApplicationType.Undefined_application,
                                            _renameDeleteHandlerMock,
                                            new ConfigurationSettings(),
                                            (IInstrumentOpticsType)m_opticsTypeMock.MockInstance, 
                                            m_pressToolOptions, 
                                            m_ats2IniFile);

                Assert.IsTrue(m_jobListMock.m_bReloadProjectsAndJobNames); // Should be called after the construction.
                
                // The projects were added already sorted, so this count and order only show that
                // no project was lost or duplicated.
                Assert.AreEqual(6, m_bLogic.Projects.Length);
                Assert.AreEqual("A Project", m_bLogic.Projects[0]);
                Assert.AreEqual("B Project", m_bLogic.Projects[1]);
                Assert.AreEqual("C Project", m_bLogic.Projects[2]);
                Assert.AreEqual("D Project", m_bLogic.Projects[3]);
                Assert.AreEqual("E Project", m_bLogic.Projects[4]);
                Assert.AreEqual("Z Project", m_bLogic.Projects[5]);

                // "AnyFileName" has no dot, so it comes back unchanged.
                Assert.AreEqual(1, m_bLogic.m_jobNameListCIP4.Count);
                Assert.AreEqual("AnyFileName", m_bLogic.m_jobNameListCIP4[0]);
            }

            /// <summary>
            /// Tests the ReloadProjectsAndJobNames.
            /// </summary>
            [Test]
            public void testReloadProjectsAndJobNames()
            {
                m_jobListMock.AddProject("A Project");
                m_jobListMock.AddProject("B Project");
                m_jobListMock.AddProject("C Project");
                m_jobListMock.AddProject("D Project");
                m_jobListMock.AddProject("E Project");
                m_jobListMock.AddProject("Z Project");

                m_bLogic = new JobChooserBusinessLogic((JobList)m_jobListMock,
                                            (JobLoader)m_jobLoaderMock,
                                            (ITVFHandlerContainer)m_tvfHandleContainerMock.MockInstance,
                                            (JobLoaderFromFile)m_jobLoaderFromCIP4Mock,
                                            (JobLoaderFromFile)m_jobLoaderFromColorCertMock,
                                            (JobLoaderFromFile)m_jobLoaderFromBelreroMock,
                                            (IJobContainerLoader)m_JobContainerLoader,
                                            (JDFInbox)m_jdfInboxMock,
                                            (ColorCertInbox)m_colorCertInboxMock,
                                            (BelreroInboxMapper)m_belreroInboxMapperMock,
                                            false,
                                            EApplicationType.Undefined_application,
                                            _renameDeleteHandlerMock,
                                            new ConfigurationSettings(),
                                            (IInstrumentOpticsType)m_opticsTypeMock.MockInstance, 
                                            m_pressToolOptions, 
                                            m_ats2IniFile);

                Assert.IsTrue(m_jobListMock.m_bReloadProjectsAndJobNames); // Should be called after the construction.
                
                Assert.AreEqual(6, m_bLogic.m_projects.Count);
                Assert.AreEqual("A Project", m_bLogic.m_projects[0]);
                Assert.AreEqual("B Project", m_bLogic.m_projects[1]);
                Assert.AreEqual("C Project", m_bLogic.m_projects[2]);
                Assert.AreEqual("D Project", m_bLogic.m_projects[3]);
                Assert.AreEqual("E Project", m_bLogic.m_projects[4]);
                Assert.AreEqual("Z Project", m_bLogic.m_projects[5]);

                // Now make the state of the mocks different and call the init always called after construction.
                m_jdfInboxMock.m_alInboxFiles.Add("AnyFileName"); 
                m_belreroInboxMapperMock.m_alInboxFiles.Add("AnyFileName1"); 
                m_belreroInboxMapperMock.m_alInboxFiles.Add("AnyFileName2"); 
                m_bLogic.ReloadProjectsAndJobNames();

                Assert.AreEqual(6, m_bLogic.m_projects.Count);
                Assert.AreEqual("A Project", m_bLogic.m_projects[0]);
                Assert.AreEqual("B Project", m_bLogic.m_projects[1]);
                Assert.AreEqual("C Project", m_bLogic.m_projects[2]);
                Assert.AreEqual("D Project", m_bLogic.m_projects[3]);
                Assert.AreEqual("E Project", m_bLogic.m_projects[4]);
                Assert.AreEqual("Z Project", m_bLogic.m_projects[5]);

                // The Belrero files added above do not change this list, because Belrero names are
                // read on demand.
                Assert.AreEqual(1, m_bLogic.m_jobNameListCIP4.Count);
                Assert.AreEqual("AnyFileName", m_bLogic.m_jobNameListCIP4[0]);
            }


            /// <summary>
            /// Tests the GetSolraRaNamesFromBelreroInbox() method.
            /// </summary>
            [Test]
            public void test_JobNamesBelrero()
            {
                m_belreroInboxMapperMock.m_alInboxFiles.Add("Job 1");
                m_belreroInboxMapperMock.m_alInboxFiles.Add("Job 2");

                string[] jobNames = m_bLogic.JobNamesBelrero;
                // The result should be as defined by the mock.
                Assert.AreEqual(2, jobNames.Length);
                Assert.AreEqual("Job 1", jobNames[0]);
                Assert.AreEqual("Job 2", jobNames[1]);
                Assert.AreEqual(1, m_belreroInboxMapperMock.m_GetSolraRaNamesSortedByTimeStamp_called);
            }

            /// <summary>
            /// Tests the LoadJob().
            /// </summary>
            [Test]
            public void test_LoadJob_NonPerfecting()
            {
                string strProject = "RedSox";
                string strNewProject = "Yankees";
                string strJobName = "Reds";

                var tvfFileHandlerMock = new DynamicMock(typeof(TVFFileHandler));
                m_tvfHandleContainerMock.ExpectAndReturn("GetTVFFileHandler", tvfFileHandlerMock.MockInstance);
                // When Handle returns false, the short-circuit means IsPerfecting is never called,
                // and ExpectNoCall checks that.
                tvfFileHandlerMock.ExpectAndReturn("Handle", false, ETVFStartActivity.InitialJobLoad, true);
                m_mockJob.ExpectNoCall("IsPerfecting");

                // Now load a job.
                m_bLogic.LoadJob(strProject, strNewProject, strJobName);

                // Check that were all the parameters passed to the job loader. 
                Assert.AreEqual(strProject, m_jobLoaderMock.m_strProjectName);
                Assert.AreEqual(strNewProject, m_jobLoaderMock.m_strNewProjectName);
                Assert.AreEqual(strJobName, m_jobLoaderMock.m_strJobName);

                // Check that the job container loader load job was called. 
                Assert.IsTrue(m_JobContainerLoader.m_bCalledLoadJob);

                // Check that the job list job info was called. 
                Assert.IsTrue(m_jobListMock.m_bCalledJobInfo);

                tvfFileHandlerMock.Verify();
            }


            /// <summary>
            /// Tests the LoadJob().
            /// </summary>
            [Test]
            public void test_LoadJob_Perfecting()
            {
                string strProject = "RedSox";
                string strNewProject = "Yankees";
                string strJobName = "Reds";

                var tvfFileHandlerMock = new DynamicMock(typeof(TVFFileHandler));
                // SetupResult allows any number of calls, because the perfecting path gets the
                // handler twice.
                m_tvfHandleContainerMock.SetupResult("GetTVFFileHandler", tvfFileHandlerMock.MockInstance);
                tvfFileHandlerMock.ExpectAndReturn("Handle", true, ETVFStartActivity.InitialJobLoad, true);
                m_mockJob.ExpectAndReturn("IsPerfecting", true);
                tvfFileHandlerMock.ExpectAndReturn("Handle", true, ETVFStartActivity.InitialJobLoad, false);

                // Now load a job.
                m_bLogic.LoadJob(strProject, strNewProject, strJobName);

                // Check that were all the parameters passed to the job loader. 
                Assert.AreEqual(strProject, m_jobLoaderMock.m_strProjectName);
                Assert.AreEqual(strNewProject, m_jobLoaderMock.m_strNewProjectName);
                Assert.AreEqual(strJobName, m_jobLoaderMock.m_strJobName);

                // Check that the job container loader load job was called. 
                Assert.IsTrue(m_JobContainerLoader.m_bCalledLoadJob);

                // Check that the job list job info was called. 
                Assert.IsTrue(m_jobListMock.m_bCalledJobInfo);



                // False => Back
                // True => Front
                Assert.AreEqual(2, m_JobContainerLoader.m_LoadSideOfPerfectingPressIsFront.Count);
                // Index 0 is the first side loaded, which must be the back side.
                Assert.IsFalse((bool)m_JobContainerLoader.m_LoadSideOfPerfectingPressIsFront[0]);
                Assert.IsTrue((bool)m_JobContainerLoader.m_LoadSideOfPerfectingPressIsFront[1]);

                // False => User canceled
                // True => Continued automatically
                Assert.AreEqual(2, m_JobContainerLoader.m_LoadSideOfPerfectingPressInitiatedByUser.Count);
                Assert.IsFalse((bool)m_JobContainerLoader.m_LoadSideOfPerfectingPressInitiatedByUser[0]);
                Assert.IsTrue((bool)m_JobContainerLoader.m_LoadSideOfPerfectingPressInitiatedByUser[1]);

                tvfFileHandlerMock.Verify();
            }

            /// <summary>
            /// Tests the GetSolraRaInfo method.
            /// </summary>
            [Test]
            public void test_GetSolraRaInfo()
            {
                // Null because the mock file loader always returns null.
                Assert.IsNull(m_bLogic.GetSolraRaInfo("job", "project"));
            }


            /// <summary>
            /// Mock of the JDFInbox class.
            /// </summary>
            public class JDFInboxMock : JDFInbox
            {
                public List<string> m_alInboxFiles = new List<string>();


                /// <summary>
                /// Gets the list of the file names in the inbox (not the whole absolute path)
                /// sorted by time stamp (first the oldest).
                /// </summary>
                /// <returns>List with the file names sorted by timestamp.</returns>
                public override List<string> GetInboxFileNamesSortedByTimeStamp()
                {
                    return this.m_alInboxFiles;
                }
            }

            /// <summary>
            /// Mock of the ColorCertInbox class.
            /// </summary>
            public class ColorCertInboxMock : ColorCertInbox
            {
                public List<string> AlInboxFiles = new List<string>();

                public override List<string> GetInboxFileNamesSortedByTimeStamp()
                {
                    return AlInboxFiles;
                }
            }


            /// <summary>
            /// Mock of the BelreroInboxMapper class.
            /// </summary>
            public class BelreroInboxMapperMock : BelreroInboxMapper
            {
                public int m_GetSolraRaNamesSortedByTimeStamp_called = 0;
                public ArrayList m_alInboxFiles = new ArrayList();

                public int m_GetProjectTemplateForSolraRa_called = 0;
                public int m_GetProjectTemplateForSolraRa_jobIndexIn = -1;
                public string m_GetProjectTemplateForSolraRa_result = "";

                /// <summary>
                /// Returns the mocked Solrara names.
                /// </summary>
                /// <returns></returns>
                public override ArrayList GetSolraRaNamesSortedByTimeStamp()
                {
                    m_GetSolraRaNamesSortedByTimeStamp_called++;
                    return this.m_alInboxFiles;
                }

                public override string GetBelreroFullPathFileName(string strSolraRaName)
                {
                    // Returning null passes a null path on to the Belrero file loader.
                    return null;
                }

                public override string GetProjectTemplateForSolraRa(int solraRaIndex)
                {
                    m_GetProjectTemplateForSolraRa_called++;
                    m_GetProjectTemplateForSolraRa_jobIndexIn = solraRaIndex;
                    return m_GetProjectTemplateForSolraRa_result;
                }
            }


            /// <summary>
            /// Mock of the job list class.
            /// </summary>
            public class JobListMock : JobList
            {
                public bool m_bCalledJobInfo;
                public bool m_bReloadProjectsAndJobNames;

                #region JobList interface.
                /// <summary>
                /// Records that a job info was added.
                /// </summary>
                /// <param name="jobInfo">The job info.</param>
                /// <returns>Always true.</returns>
                public override bool AddJobInfo(IJobInfo jobInfo)
                {
                    m_bCalledJobInfo = true;
                    return true;
                }

                protected override void LoadJobNames()
                {
                }

                protected override void LoadProjects()
                {
                }
                #endregion

                public void AddProject(string strProject)
                {
                    base.AddProject(strProject);
                }

                /// <summary>
                /// Override for our testing purposes.
                /// </summary>
                public override void ReloadProjectsAndJobNames()
                {
                    // Only records the call and leaves the projects added through AddProject
                    // unchanged, so they survive the reload.
                    m_bReloadProjectsAndJobNames = true;
                }
            }

            /// <summary>
            /// Mock of the job loader class.
            /// </summary>
            public class JobLoaderMock : JobLoader
            {
                public string m_strProjectName;
                public string m_strNewProjectName;
                public string m_strJobName;
                public bool m_bIsAppDensityOnlyMode;
                readonly Job m_job;

                public JobLoaderMock(Job job)
                {
                    m_job = job;
                }

                public override Job CreateJob(string strProjectName, string strNewProjectName, string strJobName, bool bIsAppDensityOnlyMode, EApplicationType applicationType,
                    IConfigurationSettings configurationSettings,
                    IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
                {
                    m_strProjectName = strProjectName;
                    m_strNewProjectName = strNewProjectName;
                    m_strJobName = strJobName;
                    m_bIsAppDensityOnlyMode = bIsAppDensityOnlyMode;
                    return m_job;
                }

                public override Job LoadExistingJob(string strProjectName, string strJobName, bool bIsAppDensityOnlyMode, EApplicationType applicationType, IConfigurationSettings configurationSettings,
                    IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
                {
                    // Null makes PostLoadJobOperations run with a null job in tests that reach it.
                    return null;
                }

                public override Job LoadRunAgainJob(string strProjectName, string strJobName, string runAgainProjectName, string strRunAgainJobName, bool bIsAppDensityOnlyMode, EApplicationType applicationType, IConfigurationSettings configurationSettings,
                    IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
                {
                    return null;
                }

                public override void UploadJob(Job templateJob, IConfigurationSettings configurationSettings,
                    PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
                {
                }
            }


            /// <summary>
            /// Mock of the JobLoaderFromFile class.
            /// </summary>
            public class JobLoaderFromFileMock : JobLoaderFromFile
            {
                public override Job LoadJobFromFile(string fName, string strProjectName, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType,
                    PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
                {
                    return null;
                }

                public override string GetLastJobFullFilePath()
                {
                    return "";
                }
            }

            public class JobContainerLoaderMock : IJobContainerLoader
            {
                public bool m_bCalledLoadJob;
                public ArrayList m_LoadSideOfPerfectingPressIsFront = new ArrayList();
                public ArrayList m_LoadSideOfPerfectingPressInitiatedByUser = new ArrayList();

                public bool LoadJob(Job job)
                {
                    // Forwards with a null XY flag and empty paper info holders, so both overloads
                    // set the same flag.
                    return LoadJob(job, null, new CapricornPaperInfoHolder(), new CapricornPaperInfoHolder());
                }

                public bool LoadJob(Job job, bool? xyEnabled, ICapricornPaperInfoHolder paperInfoFront, ICapricornPaperInfoHolder paperInfoBack)
                {
                    m_bCalledLoadJob = true;
                    return false;
                }

                public void LoadSideOfPerfectingPress(bool bIsFront, bool bInitiatedByUser)
                {
                    // Records each call in order, so tests can check both the sides and the order
                    // they were loaded in.
                    m_LoadSideOfPerfectingPressIsFront.Add(bIsFront);
                    m_LoadSideOfPerfectingPressInitiatedByUser.Add(bInitiatedByUser);
                }

                public void LoadEmptyJob()
                {
                }
            }
        }
        #endregion
    }
}
