/*
 * Error for a failed CSV save. It passes an error icon, the caller's screen ID and unique code,
 * and a fixed resource message to the control-error base, and adds nothing of its own.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>CSVの保存 制御エラークラス
    /// </summary>
    public class SaveCsvFileError : CtrlError
    {
        /// <summary>
        /// The same 0x1500 value appears in several error classes in this program, so it does not
        /// tell them apart.
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;
        
        /// <summary>コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        public SaveCsvFileError(ushort guiScreenId, ushort guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode,
            GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SaveCsvFileErrorMessage)
        {
        }
        
    }
}
