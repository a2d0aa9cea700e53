using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// Open：Excel がテンプレートを開いたことの通知。帳票番号を返す（応答 [0][0]）。
    /// </summary>
    class Command_Open : BaseCommand
    {
        protected override string getCommandName()
        {
            return "Open";
        }

        public override ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            ResponseParameter rp = new ResponseParameter();
            rp.Status = (int)STATUS.SUCCESS;
            // The reply is just iReportIndex as text; no setting data is read.
            rp.parameter = new string[][] { new string[] { iReportIndex.ToString() } };
            return rp;
        }
    }

    /// <summary>
    /// ChangeSheetName 旧シート名 新シート名：帳票のレイアウトが参照するシート名を付け替える。
    /// 応答 [0][0] は付け替えたレイアウトの数。
    /// </summary>
    class Command_ChangeSheetName : BaseCommand
    {
        protected override string getCommandName()
        {
            return "ChangeSheetName";
        }

        public override ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            ResponseParameter rp = new ResponseParameter();
            // The old name at [1] and the new name at [2] are both required. With fewer fields the
            // command fails before anything changes.
            if (commandLine.Length < 3)
            {
                rp.Status = (int)STATUS.FAILED;
                return rp;
            }
            int count = 0;
            ReportLayoutData[] layouts = dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray;
            foreach (ReportLayoutData layout in layouts)
            {
                // Matching is exact and case-sensitive. Every layout on that sheet is renamed, and
                // a count of 0 still returns SUCCESS.
                if (layout != null && layout.StrSheetName == commandLine[1])
                {
                    layout.StrSheetName = commandLine[2];
                    count++;
                }
            }
            rp.Status = (int)STATUS.SUCCESS;
            rp.parameter = new string[][] { new string[] { count.ToString() } };
            return rp;
        }
    }
}
