/*
 * Status codes numbered upward by one from 0x200 (SUCCESS), one per outcome.
 */
namespace ATSII.Measurement
{
	public enum NETPROFILER_STATUS
	{
		SUCCESS = 0x200,
		FAILED = 0x201,
		BAD_COMMAND = 0x202,
		UNABLE_TO_READ_OR_PARSE_TARGET_FILE = 0x203,
		PATTERN_RECOGNITION_FAIL = 0x204,
		UNABLE_TO_CREATE_DATA_FILE = 0x205,
		OUT_OF_TOLERANCE = 0x206
	}
}
