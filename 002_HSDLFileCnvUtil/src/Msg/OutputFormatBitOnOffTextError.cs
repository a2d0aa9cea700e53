/*
 * Error whose message is the localized resource text for an invalid bit On/Off entry.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// 出力形式のビット行On/OffテキストエラークラスのＣＬＳ
    /// </summary>
    public class OutputFormatBitOnOffTextError : AppError
    {
        public OutputFormatBitOnOffTextError()
        {
            // The text is fetched once, when the error is constructed.
            this.MessageText = Resources.OutputFormatBitOnOffTextErrorMessage;
        }
    }
}
