/*
 * Builds an error whose title is the DeleteLoggingSettingDataIndexCheck format string filled with
 * a caller-given item name.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
  public class DeleteLoggingSettingDataIndexCheckError : DataManagerError
  {
    /// <summary>
    /// クラスコード
    /// </summary>
    private const ushort CLASS_CODE = 0x1500;

    /// <summary>
    /// Null goes to the base as the message, and the formatted title is written to the inherited
    /// _errorTitle afterward.
    /// </summary>
    public DeleteLoggingSettingDataIndexCheckError(AppErrorCode _errorCode, string itemName)
      : base( _errorCode, null)
    {
      _errorTitle = string.Format(Resources.DeleteLoggingSettingDataIndexCheckErrorMessageFormat, itemName);
    }
  }
}
