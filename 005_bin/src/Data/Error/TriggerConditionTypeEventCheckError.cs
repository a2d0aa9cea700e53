/*
 * Pairs the given error code with the TriggerConditionTypeEventCheck resource message; the
 * constructor takes no other values.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
  public class TriggerConditionTypeEventCheckError : DataManagerError
  {
    //クラスコード
    private const ushort CLASS_CODE = 0x1500;

    public TriggerConditionTypeEventCheckError(AppErrorCode _errorCode)
      : base(_errorCode, Resources.TriggerConditionTypeEventCheckErrorMessage)
    {
    }
  }
}
