/*
 * Handles the "GetTextBytes" command: the text in commandLine[1] is converted with
 * AppUtil.GetTextBytes under the project check mode, and the byte count is returned as the single
 * value of the Success result, with Status set to FAILED when the conversion reports failure.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    internal class Command_GetTextBytes : BaseCommand
    {
        protected override string getCommandName()
        {
			return "GetTextBytes";
		}

        public override ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
		{
			ResponseParameter parameterReturn = new ResponseParameter();
			int resultNoCount   = 1;        // resultNo指定可能数
			int returnValueCount = 1;       // 戻り値指定可能数
			parameterReturn.parameter = new string[resultNoCount][];                // 戻り値作成（この行は書き換える必要はない）
			parameterReturn.Status = 0;

			// 戻り値を指定して下さい
			byte [] bytes;
			// commandLine needs at least two elements; index 0 is not read here.
			string   strText                = commandLine[1];
			bool     bStatus                = AppUtil.GetTextBytes(strText, AppUtil.GetProjectCheckMode(), out bytes);
			if(bStatus == false)
            {
				parameterReturn.Status = (int)STATUS.FAILED;
			}
			//
			// エラーで戻る場合はここでリターンを上げて下さい。
			// MESSAGEには戻り値で指定する項目数分のデータを入れて下さい。

			parameterReturn.appCheckResult = new AppCheckResult();
			parameterReturn.parameter[(int)ResultNoType.Success] = new string[returnValueCount];
			parameterReturn.parameter[(int)ResultNoType.Success][(int)GetTextBytes.Size] = bytes.Length.ToString();

			return parameterReturn;
		}
    }
}
