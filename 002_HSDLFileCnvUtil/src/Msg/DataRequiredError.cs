/*
 * Error for a required item left empty; the constructor puts the item's name into a message format
 * taken from the resources.
 */
using System.Globalization;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// 必須項目未入力エラー
    /// </summary>
    public class DataRequiredError : AppError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataRequiredError(string itemName)
        {
            // InvariantCulture keeps the formatting independent of the user's locale; itemName is
            // passed as argument 0 of the format.
            MessageText = string.Format(CultureInfo.InvariantCulture, Resources.DataRequiredErrorMessageFormat, itemName);
        }
    }
}
