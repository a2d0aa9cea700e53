using System;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Communication {
    /// <summary>
    /// CtrlUnitManageClientError クラス
    /// </summary>
    class CtrlUnitManageClientError : AppError {

        // クラスコード
        private const ushort CLASS_CODE = 0;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ex">エラー発生元となった UnitManageClientException コード</param>
        [Obsolete]
        public CtrlUnitManageClientError(UnitManageClientException ex)
            : base(new AppErrorCode(), ex.Message) {
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ex">エラー発生元となった UnitManageClientException コード</param>
        /// <param name="guiScreenId">GUI画面番号</param>
        /// <param name="guiUniqueCode">GUIコード(同一画面内での独自番号)</param>
        public CtrlUnitManageClientError(UnitManageClientException ex, ushort guiScreenId, ushort guiUniqueCode)
            : base(new AppErrorCode((ushort)GuiIconIdType.Error, guiScreenId, guiUniqueCode, ex.ErrorInfo.LibraryId, ex.ErrorInfo.LibraryFunctionId,ex.ErrorInfo.LibraryUniqueCode), ex.Message) {
        }
    }
}
