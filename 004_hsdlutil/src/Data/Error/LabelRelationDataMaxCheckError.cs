/*
 * Error for going over the maximum number of label-related data entries. It hands an error icon,
 * the caller's screen ID and unique code, and a fixed resource message to the control-error base.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>ラベル関連データ数の最大値確認 制御エラークラス
    /// </summary>
	public class LabelRelationDataMaxCheckError : CtrlError
    {
		/// <summary>
		/// Same 0x1500 value as the other error classes here, so it does not identify this class on
		/// its own.
		/// </summary>
		private const ushort CLASS_CODE = 0x1500;

        /// <summary>コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        public LabelRelationDataMaxCheckError(ushort guiScreenId, ushort guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode,
                Properties.Resources.LabelRelationDataMaxCheckErrorMessage)
        {
        }

    }

}
