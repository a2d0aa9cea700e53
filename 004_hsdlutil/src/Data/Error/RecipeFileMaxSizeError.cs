using System;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    //■No.8160対応９要望046改
    /// <summary>
    /// ファイルを開く(ユーザー制御信号上下限値ヘッダレコード追加すると最大サイズを越えるため、csvファイルを開けなかった場合のエラー
    /// </summary>
    public class RecipeFileMaxSizeError : CtrlError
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
        public RecipeFileMaxSizeError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GalleRex.QD81DL96.HSDLUtil.GuiIconIdType.Error, guiScreenId, guiUniqueCode, Properties.Resources.RecipeFileMaxSizeErrorMessage)
        {
        }
    }
}
