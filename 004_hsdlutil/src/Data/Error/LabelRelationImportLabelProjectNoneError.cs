using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ラベル関連付け設定インポート時のラベルプロジェクト未選択エラー
    /// </summary>
    public class LabelRelationImportLabelProjectNoneError : CtrlError
    {
        /// <summary>
        /// (システム予約)クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">エラーコード:画面ID（エラー発生しているコントロールが何処にあるか）</param>
        /// <param name="guiUniqueCode">エラーコード:コントロールコード（エラー発生しているコントロールはどれか）</param>
        public LabelRelationImportLabelProjectNoneError(ushort guiScreenId, ushort guiUniqueCode)
            : base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, Resources.LabelRelationImportLabelProjectNoneErrorMessage)
        {

        }
    }
}
