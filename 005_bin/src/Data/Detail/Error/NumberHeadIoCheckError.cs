/*
 * Error type for a failed NumberHeadIoCheck, which passes the caller's code to DataManagerError
 * with a fixed resource message.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail.Error
{
    using Properties = GalleRex.QD81DL96.HSDLUtil.Properties;

    public class NumberHeadIoCheckError : DataManagerError
    {
        public NumberHeadIoCheckError(AppErrorCode _errorCode)
            :
            base(_errorCode, Properties.Resources.NumberHeadIoCheckErrorMessage)
        { }
    }
}
