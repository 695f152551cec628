/*
 * Packs a Capricorn solid colour-bar measurement request into one byte array. BuildPayload fills a
 * header struct from the illuminant/observer, density status, inks, paper data and the solid bar's
 * ink slots, using the measurement helper for the ink and paper-reflectance fields. BuildCommand
 * then serializes that struct and places it after a fixed 64-byte ASCII name block.
 */
using System;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSII.Driver.Commands;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;

namespace ATSII.Measurement.Capricorn
{
    public class CapricornSolidColorbarMeasurementCommand
    {
        private readonly ColorbarMeasurementHelper m_measurementHelper;

        /// <summary>
        /// Chains to the other constructor with a new ColorbarMeasurementHelper.
        /// </summary>
        public CapricornSolidColorbarMeasurementCommand() : this(new ColorbarMeasurementHelper())
        {
        }

        public CapricornSolidColorbarMeasurementCommand(ColorbarMeasurementHelper helper)
        {
            m_measurementHelper = helper;
        }

        public byte[] BuildCommand(EIllumObs illumObs, EDensityStatus densityStatus, InkWellsInterface inkwells, IPaperRefls paperRefls, TCapricornPaperInfo paperInfo, ColorBarSegmentSolidBar solidBar)
        {
            TCapricornSolidColorbarMeasurementHeader measurementPayload = BuildPayload(illumObs, densityStatus, inkwells, paperRefls, paperInfo, solidBar);

            byte[] header = System.Text.Encoding.ASCII.GetBytes("SolidColorbarMeasurement");
            byte[] payload = Marshal.RawSerializeEx(measurementPayload);
            // The first 64 bytes hold the command name, zero-padded because a new array starts
            // zeroed. For example, a 200-byte payload gives a 264-byte command, with the name in
            // bytes 0–23 and the payload in bytes 64–263.
            byte[] command = new byte[64 + payload.Length];
            header.CopyTo(command, 0);
            payload.CopyTo(command, 64);
            return command;
        }

        private TCapricornSolidColorbarMeasurementHeader BuildPayload(EIllumObs illumObs, EDensityStatus densityStatus, InkWellsInterface inkwells, IPaperRefls paperRefls, TCapricornPaperInfo paperInfo,
            ColorBarSegmentSolidBar solidBar)
        {
            TCapricornSolidColorbarMeasurementHeader measurementPayload = new TCapricornSolidColorbarMeasurementHeader
            {
                Size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TCapricornSolidColorbarMeasurementHeader)),
                IllumObs = illumObs,
                DensityStatus = densityStatus,
                Inks = m_measurementHelper.BuildInksArrayStream(inkwells),
                PaperRefls = m_measurementHelper.BuildPaperRefls(paperRefls),
                PaperInfo = paperInfo,
                PatchType = solidBar.PatchType,
                InkIndices = new uint[3],
                InkTintPercentages = new uint[3],
            };

            // A NumberOfInkWells above three would index past these arrays and throw
            // IndexOutOfRangeException.
            for (int iNumInks = 0; iNumInks < solidBar.NumberOfInkWells; iNumInks++)
            {
                // Subtracting 1 shifts each index down by one, so an ink index of 1 is sent as 0.
                measurementPayload.InkIndices[iNumInks] = Convert.ToUInt32(solidBar.InkIndices[iNumInks]) - 1;
                measurementPayload.InkTintPercentages[iNumInks] = Convert.ToUInt32(solidBar.InkTintPercentages[iNumInks]);
            }

            return measurementPayload;
        }
    }
}
