/*
 * Defines two CtrlError subclasses for label-relation checks: one for exceeding the maximum data
 * count for updates and one for importing labels from outside the project. Each one fixes the
 * Error icon and its own resource message, and passes the caller's screen ID and unique code on to
 * the CtrlError constructor. Callers supply only those two codes.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>ラベル連携設定　ラベル更新無しデータ数MAXチェックエラークラス</summary>
    public class LabelRelationUpdateDataMaxCheckError : CtrlError
    {
        private const ushort CLASS_CODE = 0x1500;

        /// <summary>デフォルトコンストラクタ</summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">固有コード</param>
        public LabelRelationUpdateDataMaxCheckError(ushort guiScreenId, ushort guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Properties.Resources.LabelRelationUpdateDataMaxCheckErrorMessage)
        {
        }
    }

    /// <summary>ラベル連携設定　プロジェクト外ラベルインポートチェックエラークラス</summary>
    public class LabelRelationImportLabelProjectCheckError : CtrlError
    {
        private const ushort CLASS_CODE = 0x1500;

        /// <summary>デフォルトコンストラクタ</summary>
        /// <param name="guiScreenId">スクリーンID</param>
        /// <param name="guiUniqueCode">固有コード</param>
        public LabelRelationImportLabelProjectCheckError(ushort guiScreenId, ushort guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Properties.Resources.LabelRelationImportLabelProjectCheckErrorMessage)
        {
        }
    }
}
