/*
 * Exception type with no members; callers distinguish it by type.
 */
using System;

namespace Util {
    public class ExceptionUnsupportedDensityStatus : Exception {
    }
}
