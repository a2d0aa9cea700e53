/*
 * Answers the GetAccessCPUList request with one two-column row per non-null access CPU entry: the
 * entry's array index as text, then its name.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    class Command_GetAccessCPUList : BaseCommand
    {
        protected override String getCommandName()
        {
            return "GetAccessCPUList";
        }

        /// <summary>
        /// Returns the index and name of every configured access CPU.
        /// </summary>
        public override ResponseParameter execute(string[] commandLine, DataManager dataManager, Int32 iReportIndex, CommandParameter parameter)
        {

            // Status 0 is the value ExcelLinkage.processCommand treats as success.
            ResponseParameter response = new ResponseParameter();
            response.Status = 0;
            int cnt = dataManager.SettingData.SystemSettingData.AccessCpuDataArray.Length;

            const int ARRAY_SIZE = 2;

            // With no entries at all the reply is one row whose two cells are null, because a new
            // string array starts with null elements.
            if (cnt == 0)
            {

                response.parameter = new String[1][];
                response.parameter[0] = new string[ARRAY_SIZE];

                return response;
            }

            response.parameter = new String[cnt][];

            Int32 pos = 0;

            for (int i = 0; i < cnt; i++)
            {
                if (dataManager.SettingData.SystemSettingData.AccessCpuDataArray[i] != null)
                {

                    response.parameter[pos] = new String[ARRAY_SIZE];

                    // The original index i is sent, not pos, so gaps stay visible: entries [A,
                    // null, C] give rows ("0","A") and ("2","C").
                    response.parameter[pos][0] = "" + i;

                    response.parameter[pos][1] = (String)dataManager.SettingData.SystemSettingData.AccessCpuDataArray[i].StrAccessCpuName;
                    pos++;
                }
            }

            // If every entry was null, one row of two empty strings is sent instead, unlike the
            // null cells of the empty-array case.
            if (pos == 0)
            {
                response.parameter[pos] = new String[ARRAY_SIZE];
                response.parameter[pos][0] = "";
                response.parameter[pos][1] = "";
                pos++;
            }

            // Trims the unused trailing rows, so the example above shrinks from three rows to two.
            Array.Resize(ref response.parameter, pos);
            
            return response;
        }
    }
}
