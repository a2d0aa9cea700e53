using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using Resources = GalleRex.QD81DL96.HSDLUtil.Properties.Resources;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 排出チェック数 エラークラス
    /// </summary>
    public class ExEventDeviceValueCheckNumberError : CtrlError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">画面一意コード</param>
        public ExEventDeviceValueCheckNumberError(ushort guiScreenId, ushort guiUniqueCode)
			: base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, Resources.ExEventDeviceValueCheckNumberErrorMessage)
        {
        }
    }
}
