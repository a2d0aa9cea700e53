/*
 * Handles the GetDeviceEnd command from Excel. It parses the data type, user data index, flag data
 * index and flag bit index from fields 2 to 5. It then asks DataManager.CheckReportLayoutDeviceEnd
 * for a unit info string for the name in field 1 and returns that string as a single-cell
 * response.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    class Command_GetDeviceEnd : BaseCommand
    {
        /// <summary>
        /// 処理するコマンド名を返す
        /// </summary>
        protected override string getCommandName()
        {
            return "GetDeviceEnd";
        }

        /// <summary>
        /// Excelから指示されたコマンドを実行する
        /// </summary>
        /// <param name="commandLine">Excelで書かれたコマンドをパースして得られた配列</param>
        /// <param name="iReportIndex">指定されたアサインに対するレポートインデックス</param>
        /// <param name="parameter">コマンドの入出力パラメータ</param>
        /// <returns>Excelへの応答</returns>
        public override ResponseParameter execute(string[] commandLine, Data.Common.DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            ResponseParameter response = new ResponseParameter();
            response.Status = (int)STATUS.SUCCESS;

            //戻り値が1次元間接配列(Excel上では横1列の間接参照)なので要素数はここで指定する
            const int FIRST_ELEMENT_COUNT = 1;
            const int SECOND_ELEMENT_COUNT = 1;
            response.parameter = new string[FIRST_ELEMENT_COUNT][];
            response.parameter[0] = new string[SECOND_ELEMENT_COUNT];

            //コマンドの解析
            //STG.FUNC_NAME~ユニット取得完了判定情報配列FUNCTION(STR_NAME,USER_DATA_TYPE,USER_DATA_INDEX,ADD_INFO,FLG_DATA_INDEX,FLG_BIT_INDEX)$

            DataType dataType = (DataType)((SByte)Int32.Parse(commandLine[2]));
            // Int32.Parse throws FormatException on a non-numeric field; the SByte cast above
            // wraps out-of-range values in unchecked code, e.g. 200 becomes -56.
            int userDataIndex = (Int32.Parse(commandLine[3]));
            int flgDataIndex = (Int32.Parse(commandLine[4]));
            int flgBitIndex = (Int32.Parse(commandLine[5]));
            String unitInfo = "";
            response.appCheckResult = DataManager.CheckReportLayoutDeviceEnd(
                commandLine[1], dataType, userDataIndex, flgBitIndex, flgDataIndex, out unitInfo);
            if (response.appCheckResult.IsError)
            {
                response.Status = (int)STATUS.FAILED;
                // On a failed check the cell is blanked, whatever the check wrote into the out
                // value, so Excel receives an empty string with the failed status.
                unitInfo = "";
            }
            response.parameter[0][0] = unitInfo;
            return response;
        }
    }
}
