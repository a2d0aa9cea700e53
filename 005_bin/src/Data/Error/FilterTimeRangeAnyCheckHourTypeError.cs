/*
 * Error type for a failed FilterTimeRangeAnyCheckHourType check, built on DataManagerError.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    using Properties = GalleRex.QD81DL96.HSDLUtil.Properties;
    public class FilterTimeRangeAnyCheckHourTypeError : DataManagerError
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 5376;
        /// <summary>
        /// The message always comes from the same resource entry, so only the supplied error code
        /// differs between instances.
        /// </summary>
        public FilterTimeRangeAnyCheckHourTypeError(AppErrorCode _errorCode)
            :
            base(_errorCode, Properties.Resources.FilterTimeRangeAnyCheckHourTypeErrorMessage)
        { }
    }
}
