
/*
 * Defines a result code for a string check on device data and the part of a condition where an
 * error sits, plus a struct carrying both, whose default holds NONE and COMPARE_SOURCE.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    public enum StringCheckForDevicedataResultType
    {
        NONE,
        DATANAME_ERROR,
        OUTPUTTYPE_BIT_ON_ERROR,
        OUTPUTTYPE_BIT_OFF_ERROR
    }

    public enum ErrorPosOfConditionDataType
    {
        COMPARE_SOURCE,
        COMPARE_DESTINATION,
        VALUECHANGE
    }

    public struct StringCheckForDevicedataResultTypeWithErrorPosOfConditionData
    {
        public StringCheckForDevicedataResultType stringCheckForDevicedataResultType;
        public ErrorPosOfConditionDataType errorPosOfConditionDataType;
    }
}
