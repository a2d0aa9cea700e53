namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ラベルプロジェクトパスMax長エラー
    /// </summary>
    public class LabelRelationProjectPathMaxLengthError : Ctrl.Common.CtrlError
    {
        /// <summary>
        /// エラー発生部署により付与する識別コード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">エラーの発生画面ID</param>
        /// <param name="guiUniqueCode">画面ユニークなエラー識別番号</param>
        public LabelRelationProjectPathMaxLengthError(ushort guiScreenId, ushort guiUniqueCode)
            : base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, Properties.Resources.LabelRelationProjectPathMaxLengthErrorMessage)
        {
        }
    }
}
