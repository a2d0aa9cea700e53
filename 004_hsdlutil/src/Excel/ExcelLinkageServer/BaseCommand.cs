using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// コマンドの基底クラス(コマンドラインの先頭がコマンド名)
    /// </summary>
    internal abstract class BaseCommand : Command
    {
        /// <summary>
        /// コマンド名
        /// </summary>
        protected abstract string getCommandName();

        public bool isThisCommand(string[] commandLine)
        {
            // True only for an exact, case-sensitive match of the first token. A null or empty
            // command line never matches.
            return commandLine != null && commandLine.Length > 0 && commandLine[0] == getCommandName();
        }

        public abstract ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter);
    }
}
