 /*
  * Builds the layout list for one report. Every non-null entry of that report's
  * ReportLayoutDataArray becomes a nine-string row: its array index, sheet name, cell range, range
  * start row and column, row and column counts, setting type as an integer, and the value from
  * GetSummaryReportLayoutData. Null entries are skipped and rows are packed to the front, so a
  * row's first string, not its position, identifies the layout. When nothing can be returned, a
  * single row with an empty first string stands in, so the response always has at least one row
  * and Status is SUCCESS.
  */
 namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
 {
     using GalleRex.QD81DL96.HSDLUtil.Data.Common;
 
     /// <summary>
     /// GetLayoutListコマンド(ServerがClientから受け取るコマンド)
     /// </summary>
     internal class Command_GetLayoutList : BaseCommand
     {
         /// <summary>
         /// コマンド名
         /// </summary>
         /// <returns>コマンド名</returns>
         protected override string getCommandName()
         {
             return "GetLayoutList";
         }
 
         /// <summary>
         /// 実行
         /// </summary>
         /// <param name="commandLine">コマンドラインパラメータ</param>
         /// <param name="dataManager">データマネージャー</param>
         /// <param name="iReportIndex">レポートインデックス</param>
         /// <param name="parameter">パラメータ</param>
         /// <returns>レスポンスパラメータ</returns>
         public override ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
         {
             ResponseParameter responseParameter = new ResponseParameter();
             //正常ステータスをセット
             responseParameter.Status = (int)STATUS.SUCCESS;
 
             //配置設定の名前数取得
             int length = dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray.Length;
             // 返却values数分の配列
             int array_size = 9;
             // An empty layout array returns one row of nine strings with only the first set to
             // empty; the other eight stay null.
             if (length == 0)
             {
                 responseParameter.parameter = new string[1][];
                 responseParameter.parameter[0] = new string[array_size];
 
                 responseParameter.parameter[0][0] = "";
                 return responseParameter;
             }
             // Sized for the case where no entry is null; count tracks how many rows are actually
             // filled and is the write position for the next one.
             responseParameter.parameter = new string[length][];
             int count = 0;
             //配置設定の名前数分
             for (int i = 0; i < length; i++)
             {
                 //配置設定の存在を確認
                 if (dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[i] != null)
                 {
                     // count, not i, indexes the output row, so skipped null entries leave no gaps
                     // in the response.
                     responseParameter.parameter[count] = new string[array_size];
                     //要素名設定
                     responseParameter.parameter[count][0] = ("" + i);
                     // シート名
                     responseParameter.parameter[count][1] = dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[i].StrSheetName;
                     // セル範囲
                     responseParameter.parameter[count][2] = dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[i].StrCellRange;
                     // セル範囲の開始行
                     responseParameter.parameter[count][3] = "" + dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[i].ICellRangeRowStart;
                     // セル範囲の開始列
                     responseParameter.parameter[count][4] = "" + dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[i].ICellRangeColStart;
                     // セル範囲の行数
                     responseParameter.parameter[count][5] = "" + dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[i].ICellRangeRowCount;
                     // セル範囲の列数
                     responseParameter.parameter[count][6] = "" + dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[i].ICellRangeColCount;
                     // 設定種別
                     responseParameter.parameter[count][7] = "" + (int)dataManager.SettingData.ReportSettingDataArray[iReportIndex].ReportLayoutDataArray[i].ReportSettingType;
                     // サマリレポートが十六進表記かどうか
                     responseParameter.parameter[count][8] = dataManager.GetSummaryReportLayoutData(iReportIndex, i);
 
                     // Example: with three entries where index 1 is null, output rows 0 and 1 hold
                     // indexes "0" and "2", and count ends at 2.
                     count++;
                 }
             }
 
             // 1件も取得出来ない場合は空データを設定する
             if (count == 0)
             {
                 // Every entry was null: row 0 gets empty first and second strings and null for
                 // the remaining seven, and count becomes 1 so the resize keeps this row.
                 responseParameter.parameter[count] = new string[array_size];
                 responseParameter.parameter[count][0] = "";
                 responseParameter.parameter[count][1] = "";
                 count = 1;
             }
             //不要な分をカット
             System.Array.Resize(ref responseParameter.parameter, count);
 
             // The earlier Array.Resize has already dropped the unfilled tail, so the response
             // length equals count.
             return responseParameter;
         }
     }
 }
