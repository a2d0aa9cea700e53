 /*
  * Returns one of two setting lists to the client, chosen by the number in the second command-line
  * element: 2 selects event settings, any other value selects logging settings. Both lists are
  * built the same way. Each non-null setting becomes a four-string row of its array index, its
  * name, a type code and a binary-output flag of "1" or "0", packed to the front and trimmed with
  * Array.Resize. Event rows carry the fixed type "3", while logging rows carry the setting's
  * LoggingType as an integer. Both paths set Status to SUCCESS and return at least one row.
  */
 namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
 {
     using GalleRex.QD81DL96.HSDLUtil.Data;
     using GalleRex.QD81DL96.HSDLUtil.Data.Common;
 
     /// <summary>
     /// GetLoggingListコマンド(ServerがClientから受け取るコマンド)
     /// </summary>
     internal class Command_GetLoggingList : BaseCommand
     {
         /// <summary>
         /// コマンド名
         /// </summary>
         /// <returns>コマンド名</returns>
         protected override string getCommandName()
         {
             return "GetLoggingList";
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
             // int.Parse throws on text that is not an integer, and commandLine needs at least two
             // elements; neither case is caught here.
             int second = int.Parse(commandLine[1]);
             if (second != 2)
             {
                 // Every value but 2, including 0 and negative numbers, goes to the logging list.
                 return executeLogging(commandLine, dataManager, iReportIndex, parameter);
             }
             else
             {           //事象（eventlog）
                 return executeEvent(commandLine, dataManager, iReportIndex, parameter);
             }
         }
 
         /// <summary>
         /// 実行ログ一覧取得
         /// </summary>
         /// <param name="commandLine">コマンドラインパラメータ</param>
         /// <param name="dataManager">データマネージャー</param>
         /// <param name="iReportIndex">レポートインデックス</param>
         /// <param name="parameter">パラメータ</param>
         /// <returns>レスポンスパラメータ</returns>
         public ResponseParameter executeLogging(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
         {
             ResponseParameter responseParameter = new ResponseParameter();
             //正常ステータスをセット
             responseParameter.Status = (int)STATUS.SUCCESS;
 
             //サマリーファイル出力設定配置設定の名前数取得
             int length = dataManager.SettingData.LoggingSettingDataArray.Length;
             // 返却values数分の配列
             int array_size = 4;     // ファイル名は返却しない
             // With no logging settings, one row of four nulls is returned; unlike the all-null
             // case below, its strings are not set to empty.
             if (length == 0)
             {
                 responseParameter.parameter = new string[1][];
                 responseParameter.parameter[0] = new string[array_size];
                 return responseParameter;
             }
             // Rows are allocated for every slot and later trimmed to count, which is both the
             // number of filled rows and the next write position.
             responseParameter.parameter = new string[length][];
             int count = 0;
             //サマリーファイル出力設定配置設定の名前数分
             for (int i = 0; i < length; i++)
             {
                 //サマリーファイル出力設定配置設定の存在を確認
                 if (dataManager.SettingData.LoggingSettingDataArray[i] != null)
                 {
                     // count, not i, indexes the output row, so null settings leave no gaps; the
                     // first string keeps the original index i.
                     responseParameter.parameter[count] = new string[array_size];
                     //要素名設定
                     responseParameter.parameter[count][0] = ("" + i);
                     //実行ログ名
                     responseParameter.parameter[count][1] = dataManager.SettingData.LoggingSettingDataArray[i].StrLoggingName;
                     // LoggingType - LogData/EventLog/All
                     responseParameter.parameter[count][2] = ("" + (int)dataManager.SettingData.LoggingSettingDataArray[i].LoggingTypeData.LoggingType);
                     // ファイル出力バイナリ
                     if (dataManager.SettingData.LoggingSettingDataArray[i].LoggingTypeData.FileTypeData.BBinary)
                     {
                         // The binary flag is read through LoggingTypeData to its FileTypeData;
                         // "1" means BBinary is true, "0" means false.
                         responseParameter.parameter[count][3] = "1";
                     }
                     else
                     {
                         responseParameter.parameter[count][3] = "0";
                     }
                     // Example: settings [A, null, B] produce rows with indexes "0" and "2", count
                     // ends at 2, and the resize drops the unused third row.
                     count++;
                 }
             }
 
             // 1件も取得出来ない場合は空データを設定する
             if (count == 0)
             {
                 // Every slot was null: a single row of four empty strings is returned, and count
                 // becomes 1 so the resize keeps it.
                 responseParameter.parameter[count] = new string[array_size];
                 responseParameter.parameter[count][0] = "";
                 responseParameter.parameter[count][1] = "";
                 responseParameter.parameter[count][2] = "";
                 responseParameter.parameter[count][3] = "";
                 count = 1;
             }
             //不要な分をカット
             System.Array.Resize(ref responseParameter.parameter, count);
             return responseParameter;
         }
 
         /// <summary>
         /// 事象一覧取得
         /// </summary>
         /// <param name="commandLine">コマンドラインパラメータ</param>
         /// <param name="dataManager">データマネージャー</param>
         /// <param name="iReportIndex">レポートインデックス</param>
         /// <param name="parameter">パラメータ</param>
         /// <returns>レスポンスパラメータ</returns>
         public ResponseParameter executeEvent(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
         {
             ResponseParameter responseParameter = new ResponseParameter();
             //正常ステータスをセット
             responseParameter.Status = (int)STATUS.SUCCESS;
 
             //サマリーファイル出力設定配置設定の名前数取得
             int length = dataManager.SettingData.EventSettingDataArray.Length;
             // 返却values数分の配列
             int array_size = 4;     // ファイル名は返却しない
             // No event settings give one row of four nulls; the fixed type "3" is set only in the
             // all-null fallback below.
             if (length == 0)
             {
                 responseParameter.parameter = new string[1][];
                 responseParameter.parameter[0] = new string[array_size];
                 return responseParameter;
             }
             responseParameter.parameter = new string[length][];
             int count = 0;
             //サマリーファイル出力設定配置設定の名前数分
             for (int i = 0; i < length; i++)
             {
                 //サマリーファイル出力設定配置設定の存在を確認
                 if (dataManager.SettingData.EventSettingDataArray[i] != null)
                 {
                     // Same packing as the logging list: count is the output position and the
                     // first string keeps the original event index.
                     responseParameter.parameter[count] = new string[array_size];
                     //要素名設定
                     responseParameter.parameter[count][0] = ("" + i);
                     //事象名
                     responseParameter.parameter[count][1] = dataManager.SettingData.EventSettingDataArray[i].StrEventName;
                     // LoggingType - EventLog
                     responseParameter.parameter[count][2] = ("3");
                     // ファイル出力バイナリ
                     if (dataManager.SettingData.EventSettingDataArray[i].FileTypeData.BBinary)
                     {
                         // Here BBinary is read from the event setting's own FileTypeData, with no
                         // LoggingTypeData level in between.
                         responseParameter.parameter[count][3] = "1";
                     }
                     else
                     {
                         responseParameter.parameter[count][3] = "0";
                     }
                     count++;
                 }
             }
 
             // 1件も取得出来ない場合は空データを設定する
             if (count == 0)
             {
                 responseParameter.parameter[count] = new string[array_size];
                 responseParameter.parameter[count][0] = "";
                 responseParameter.parameter[count][1] = "";
                 // The fallback row keeps the same type code "3" as filled event rows, while its
                 // index, name and binary flag are empty.
                 responseParameter.parameter[count][2] = "3";
                 responseParameter.parameter[count][3] = "";
                 // Setting count to 1 makes the following resize keep exactly this fallback row.
                 count = 1;
             }
             //不要な分をカット
             System.Array.Resize(ref responseParameter.parameter, count);
             return responseParameter;
         }
     }
 }
