/*
 * Pairs the caller's error code with the fixed DateRangeAnyCheckTriggerMinuteType resource message
 * and hands both to DataManagerError.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
  public class DateRangeAnyCheckTriggerMinuteTypeError : DataManagerError
  {
    //クラスコード
    private const ushort CLASS_CODE = 0x1500;

    public DateRangeAnyCheckTriggerMinuteTypeError(AppErrorCode _errorCode)
      : base(_errorCode, Resources.DateRangeAnyCheckTriggerMinuteTypeErrorMessage)
    {
    }
  }
}
