/*
 * Error for a device check on a report filter, passing the error code and a fixed resource text
 * straight to DataManagerError.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    public class DeviceContinuousReportFilterDeviceError : DataManagerError
    {
		private const UInt16 CLASS_CODE = 0x1500;

		public DeviceContinuousReportFilterDeviceError(AppErrorCode _errorCode) :
														base(_errorCode, Resources.DeviceContinuousReportFilterDeviceErrorMessage)
                                                
		{
		}
	}
}
