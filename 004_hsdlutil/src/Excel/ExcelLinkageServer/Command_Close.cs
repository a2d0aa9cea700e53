/*
 * Handles the Close command and never returns a response: every path ends in a throw. Token "1"
 * marks the close exception as cancelled. Token "2" throws a communication exception with a
 * warning error instead. "0" and any other value throw the plain close exception. commandLine must
 * have at least two elements.
 */
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Excel;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    using GalleRex.QD81DL96.HSDLUtil.Data.Common;
    using GalleRex.QD81DL96.HSDLUtil.Excel;
    using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;

    /// <summary>
    /// ExcelLinkageサーバーのコマンド：Close
    /// </summary>
    class Command_Close : BaseCommand
    {

        /// <summary>
        /// コマンド名の取得
        /// </summary>
        /// <returns></returns>
        protected override string getCommandName()
        {
            return "Close";
        }

        /// <summary>
        /// コマンドを実行する
        /// </summary>
        /// <param name="commandLine"></param>
        /// <param name="dataManager"></param>
        /// <param name="iReportIndex"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            // Created up front because every path except token "2" ends by throwing it.
            CommunicationCloseException closeException = new CommunicationCloseException();

		    // トークンチェック
            if (commandLine[1] == "0")
            {
                // 正常の場合処理なし
            }
            else if (commandLine[1] == "1")
            {// 保存キャンセル
                // This flag is the only difference between tokens "0" and "1".
                closeException.cancel = true;
            }
            else if (commandLine[1] == "2")
            {
                // インストールにより、関連付けが解除されている。
                ExcelLinkageErrorCode code = new ExcelLinkageErrorCode(1, 1);
                // Builds a warning-level error from code 1,1 and three message resources and
                // throws it wrapped, so the close exception is not thrown for this token.
                code.SetGuiIconID(GuiIconIdType.Warning);
                AppError error = new AppError(code, ExcelLinkageMessageResource.D0001, ExcelLinkageMessageResource.E0001, ExcelLinkageMessageResource.F0001);
                throw new CommunicationException(error);
            }
            // Reached for "0", "1" and any unlisted token.
            throw closeException;
        }

    }
}
