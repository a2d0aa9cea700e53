using System;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>
    /// ファイルを開く エラー CSVファイルが見つからない
    /// </summary>
    public class OpenCsvFileNotFoundError : CtrlError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const System.UInt16 CLASS_CODE = 0x1500;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">固有コード</param>
        public OpenCsvFileNotFoundError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Properties.Resources.OpenCsvFileNotFoundErrorMessage)
        {
        }
    }
}
