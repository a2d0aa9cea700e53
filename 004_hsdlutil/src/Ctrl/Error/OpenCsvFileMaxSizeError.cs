using System;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    //■No.8160対応９要望046改
    /// <summary>
    /// ファイルを開く(ユーザー制御信号上下限値ヘッダレコード追加すると最大サイズを越えるため、csvファイルを開けなかった場合のエラー
    /// </summary>
    public class OpenCsvFileMaxSizeError : CtrlError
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
        public OpenCsvFileMaxSizeError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Properties.Resources.OpenCsvFileMaxSizeErrorMessage)
        {
        }
    }
}
