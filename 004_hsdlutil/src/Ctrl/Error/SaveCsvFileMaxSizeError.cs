using System;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>
    /// ロギングデバイスを強制トリガ実行で収集時に作成したCSVファイルのサイズが上限(100MB)を超え、SDカードへの書き込みを中断しました。
 　/// ロギングデバイスを強制トリガ実行で収集時にフォルダの作成で上限(30)を超え、SDカードへの書き込みを中断しました。
 　/// ロギングデバイスを強制トリガ実行で収集時に作成のフォルダのファイル数が上限(20000)を超え、SDカードへの書き込みを中断しました。
    /// </summary>
    public class SaveCsvFileMaxSizeError : Common.CtrlError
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
        public SaveCsvFileMaxSizeError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, Properties.Resources.SaveCsvFileMaxSizeErrorMessage)
        {
        }
    }
}
