using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using Resources = GalleRex.QD81DL96.HSDLUtil.Properties.Resources;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ラベル関連設定 初期化エラークラス
    /// </summary>
    public class LabelRelationInitializeError : CtrlError
    {
        #region フィールド(非公開)

        /// <summary>
        /// クラスコードを表す定数
        /// </summary> 
        private const ushort CLASS_CODE = 0x1500;

        #endregion

        #region メソッド(公開)

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">画面一意コード</param>
		public LabelRelationInitializeError(ushort guiScreenId, ushort guiUniqueCode)
			: base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, Resources.LabelRelationInitializeErrorMessage)
        {
        }

        #endregion
    }
}
