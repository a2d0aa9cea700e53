namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ラベル初期化エラー
    /// </summary>
    public class LabelRelationInitializeGd2Error : Ctrl.Common.CtrlError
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
        public LabelRelationInitializeGd2Error(ushort guiScreenId, ushort guiUniqueCode)
        : base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, Properties.Resources.LabelRelationInitializeGd2ErrorMessage)
        {
        }
    }
}
