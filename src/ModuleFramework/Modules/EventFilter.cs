namespace ATSII.ModuleFramework.Modules
{
    /// <summary>
    /// Ids of the user events the scanning instrument's pattern recognition raises during a colour
    /// bar measurement (the receivers compare UserEvent.Id with them).
    /// </summary>
    public static class EventFilter
    {
        /// <summary>All packets of a colour bar tier have been sent.</summary>
        public const uint USER_CBR_MEASUREMENT_COMPLETE = 0x0450;

        /// <summary>The colour bar's alignment on the sheet (a TCBAlignment).</summary>
        public const uint USER_CB_ALIGNMENT = 0x0451;

        /// <summary>The patch the recognition locked on (a TLockPatch).</summary>
        public const uint USER_LOCK_PATCH = 0x0452;

        /// <summary>The paper's reflectances (a TPaperReflMeasured).</summary>
        public const uint USER_PAPER_REFL_MEASURED = 0x0453;
    }
}
