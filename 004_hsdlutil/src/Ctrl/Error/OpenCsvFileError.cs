using System;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>
    /// CSVファイルを開くのでエラー
    /// </summary>
    public class OpenCsvFileError : CtrlError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">画面内固有コード</param>
        public OpenCsvFileError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, Properties.Resources.OpenCsvFileErrorMessage)
        {
        }
    }
}
