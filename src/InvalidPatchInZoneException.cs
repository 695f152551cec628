/*
 * Reports the X start position of a patch that could not be placed in a valid zone. Its message is
 * looked up through the press-tool resource bundle and formatted with that position.
 */
using System;
using System.ComponentModel.Design;
using System.Resources;
using ATSII;

namespace ATSII {
    public class InvalidPatchInZoneException : ApplicationException {
        private double m_dStartPosition;

        public InvalidPatchInZoneException(double dStartPosition) {
            m_dStartPosition = dStartPosition;
        }

        public virtual double StartPosition {
            get { return m_dStartPosition; }
        }

        public override string Message {
            get {
                // The message is built on every read, with StartPosition filling the {0} slot of
                // the looked-up format string.
                return
                    string.Format(
                        ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                            "Could not place patch in valid zone.  Patch X Positon Start = [{0}]"), StartPosition);
            }
        }
    }
}
