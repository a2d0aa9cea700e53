using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ラベル取込み：インポート対象のプロジェクトパスが不正です。
    /// </summary>
    public class LabelRelationProjectPathCheckGd2Error : Ctrl.Common.CtrlError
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
        public LabelRelationProjectPathCheckGd2Error(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, Properties.Resources.LabelRelationProjectPathCheckGd2ErrorMessage)
        {
        }
    }
}
