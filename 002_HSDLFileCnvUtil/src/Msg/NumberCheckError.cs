/*
 * Error for a number outside its allowed range; the message is built from a resource format with
 * the lower and upper bound.
 */
using System.Globalization;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// 数値範囲エラー
    /// </summary>
    public class NumberCheckError : AppError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NumberCheckError(string min, string max)
        {
            // The bounds arrive as text, so they appear exactly as the caller wrote them; min is
            // argument 0 and max is argument 1.
            MessageText = string.Format(CultureInfo.InvariantCulture, Resources.NumberCheckErrorMessageFormat, min, max);
        }
    }
}
