/*
 * Creates the CGATS builder and a shared CMgCgatsFile. The builder, the creator and the formatter
 * are produced through virtual methods, so a subclass can substitute them. CreateMPLCgatsFile must
 * be called before the two getters. Both getters return the same instance, so creator and
 * formatter calls act on one file.
 */
using AlraLio.ColorEnumerations;
using ProxyPort;
using ATSIICore.Profiling;


namespace ATSII.Profiling
{
    public class ProfilingCgatsFileFactory
    {
        public ProfilingCgatsFileFactory()
        {            
        }

        public virtual ProfilingCgatsFileBuilder CreateCgatsFileObject(IMgCgatsCreator file, 
                                                                       IMgCgatsFormatter formatter,
                                                                       mgColor[] patchReferenceData,
                                                                       mgPatchData[] patchMeasuredData,
                                                                       ProfilingEnvironmentItem environment,
                                                                       ProfilingTargetItem target,
                                                                       mgPatchType spectral31,
                                                                       EIllumObs m_illuminantObs)
        {
            // Passes the arguments straight through. The builder maps the illuminant itself and
            // checks the measured data itself.
            return new ProfilingCgatsFileBuilder(file, formatter, 
                                                       patchReferenceData, patchMeasuredData, environment, target,
                                                       spectral31, m_illuminantObs);
        }

        public virtual void CreateMPLCgatsFile()
        {
            // Each call replaces the stored file. Interfaces fetched earlier keep pointing at the
            // previous instance.
            m_cgatsFile = new CMgCgatsFile();
        }
        
        public virtual IMgCgatsCreator CreateMPLCgatsCreator()
        {
            // Null until CreateMPLCgatsFile has run.
            return m_cgatsFile;
        }

        public virtual IMgCgatsFormatter CreateMPLCgatsFormatter()
        {
            return m_cgatsFile;
        }

        private CMgCgatsFile m_cgatsFile;
    }
}
