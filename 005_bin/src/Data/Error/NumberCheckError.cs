/*
 * Builds a range error whose title is a resource format string filled with a minimum and a
 * maximum.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
  public class NumberCheckError : DataManagerError
  {
    //クラスコード
    private const ushort CLASS_CODE = 0x1500;

    /// <summary>
    /// The base gets a null message; string.Format then receives min first and max second to build
    /// _errorTitle.
    /// </summary>
    public NumberCheckError(AppErrorCode _errorCode, long min, long max)
      : base(_errorCode, null)
    {
      _errorTitle = string.Format(Resources.NumberCheckErrorMessageFormat, min, max);
    }
  }
}
