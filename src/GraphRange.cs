/*
 * Works out the plotting range for a set of target tolerances under the measurement condition
 * fixed at construction. Callers add TarTol objects with AddTarTol and then call CalculateRanges,
 * which scans them under a lock on this object. The scan records the largest sum of max target
 * plus control tolerance delta, and the largest control tolerance delta. Until a calculation has
 * stored values, the properties throw GraphRangeException.
 */
using System;
using System.Collections;
using ATSIICore;
using ATSIICore.TargetTolerance;
using AlraLio.ColorEnumerations;

namespace ATSII {
    public class GraphRangeException : ApplicationException {
        public GraphRangeException(string str) : base(str) { }
    }

    public class GraphRange {
        readonly DeviceMeasurementCondition _measCond;
        
        // the array of target tolerances from which we were created
        private ArrayList m_arrTarTols;

        /// <summary>
        /// The largest control tolerance delta found by the last calculation, or the -1 sentinel if
        /// none has been stored.
        /// </summary>
        protected double m_dControlToleranceDelta;

        /// <summary>
        /// The largest sum of max target plus control tolerance delta, or -1 when nothing has been
        /// calculated yet.
        /// </summary>
        protected double m_dAbsMax;

        public GraphRange(DeviceMeasurementCondition measCond) {
            _measCond = measCond;
            m_arrTarTols = new ArrayList();
            ResetDeltaValues();
        }

        /// <summary>
        /// An added entry affects AbsMax and the tolerance properties only after the next
        /// CalculateRanges call.
        /// </summary>
        public void AddTarTol( TarTol tt ) {
            if ( tt == null ) {
                throw new ArgumentNullException("tt");
            }
            m_arrTarTols.Add(tt);
        }

        private void ResetDeltaValues() {
            m_dControlToleranceDelta = -1;
            m_dAbsMax = -1;
        }

        /// <summary>
        /// A subclass can return false so that CalculateRanges keeps the values it already has
        /// untouched.
        /// </summary>
        protected virtual bool IsReCalcAllowed() {
            return true;
        }

        public void CalculateRanges() {
            if (IsReCalcAllowed()) {
                lock (this) {
                    // The reset makes each pass find fresh maxima rather than keep larger values
                    // from an earlier list; with an empty list both fields stay -1, so the
                    // properties throw.
                    ResetDeltaValues();
                    foreach (TarTol tt in m_arrTarTols) {
                        if (tt != null) {
                            // do AbsMax
                            double totalMax = tt.GetMaxTarget(_measCond) +
                                              tt.GetControlToleranceDelta(_measCond);
                            // For example, tolerances with max target 80 and delta 5, and with 70
                            // and 10, give sums 85 and 80, so AbsMax is 85 while the control
                            // tolerance becomes 10.
                            if (m_dAbsMax < totalMax) {
                                m_dAbsMax = totalMax;
                            }

                            // do Control Tolerance
                            if (tt.GetControlToleranceDelta(_measCond) > m_dControlToleranceDelta) {
                                m_dControlToleranceDelta = tt.GetControlToleranceDelta(_measCond);
                            }
                        }
                    }
                }
            }
        }

        public double AbsMax {
            get {
                // if we are being called without calculated values
                // don't return m_dAbsMax of -1 because it might be incorrect
                if (m_dAbsMax == -1) {
                    throw new GraphRangeException("Invalid AbsMax");
                }

                return m_dAbsMax;
            }
        }

        public double MaxControlTolerance {
            get {
                // if we are being called without calculated values
                // don't return m_dControlToleranceDelta of -1 because it might be incorrect
                if (m_dControlToleranceDelta == -1) {
                    throw new GraphRangeException("Invalid Control tolerance");
                }

                return m_dControlToleranceDelta;
            }
        }

        public double MinControlTolerance {
            get {
                // This negates the maximum, so a maximum of 10 gives -10, and it throws whenever
                // MaxControlTolerance does.
                return -1*MaxControlTolerance;
            }
        }
    }
}
