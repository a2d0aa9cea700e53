using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// プロジェクトディレクトリパス伺い以外のエラーを扱うクラスです。
    /// </summary>
    public class LabelRelationProjectPathCheckGd1Error : CtrlError
    {
        #region プライベート定数

        /// <summary>
        /// エラーのクラスコードです。
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        public LabelRelationProjectPathCheckGd1Error(
            ushort guiScreenId, ushort guiUniqueCode
            ) :
            base(GuiIconIdType.Error,
            guiScreenId, guiUniqueCode,
            Resources.LabelRelationProjectPathCheckGd1ErrorMessage)
        {
        }

        #endregion
    }
}
