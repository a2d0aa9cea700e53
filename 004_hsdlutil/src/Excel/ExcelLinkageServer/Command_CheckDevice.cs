 /*
  * Answers a client's device query. The device string in the second command-line element is
  * validated, and its type code and text are returned as one two-element row. When that first
  * check passes and the report has high-speed device data on, the text is checked again for
  * high-speed use. Status ends FAILED if either check reports an error, and appCheckResult holds
  * the result of the check that failed.
  */
 namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
 {
     using GalleRex.QD81DL96.HSDLUtil.Data.Common;
 
     /// <summary>
     /// CheckDeviceコマンド(ServerがClientから受け取るコマンド)
     /// </summary>
     internal class Command_CheckDevice : BaseCommand
     {
         /// <summary>
         /// コマンド名
         /// </summary>
         /// <returns>コマンド名</returns>
         protected override string getCommandName()
         {
             return "CheckDevice";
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
             int paramCount = 1;
             int paramArray = 2;
             responseParameter.parameter = new string[paramCount][];
             responseParameter.Status = (int)STATUS.SUCCESS;
 
             //デバイスエラーチェック
             AppCheckResult appCheckResult = DataManager.CheckDevice(commandLine[1]);
             // commandLine must hold at least two elements, since the device string is read from
             // index 1 by every DataManager call here.
             if (appCheckResult.IsError)
             {
                 responseParameter.Status = (int)STATUS.FAILED;
             }
             responseParameter.appCheckResult = appCheckResult;
             responseParameter.parameter[0] = new string[paramArray];
             // デバイス種別
             string strDevivceType = "" + (sbyte)DataManager.GetDeviceType((commandLine[1]));
 
             // The type goes through sbyte before the empty-string concatenation, so the row holds
             // signed decimal text, for example "-1" rather than "255" when the value's low byte
             // is all ones.
             responseParameter.parameter[0][0] = strDevivceType;
 
             string strText = DataManager.GetDeviceText(commandLine[1]);
             responseParameter.parameter[0][1] = strText;
 
             // A failed first check skips this step. The high-speed check uses the device text
             // returned by GetDeviceText, not the raw commandLine[1].
             if ((responseParameter.Status == 0)
               && (DataManager.GetDeviceDataHighSpeed(SettingType.Report, iReportIndex)))
             {
                 DataManagerCheckResult dataManagerCheckResult = DataManager.CheckDeviceHighSpeed(strText);
                 if (dataManagerCheckResult.IsError)
                 {
                     responseParameter.Status = (int)STATUS.FAILED;
                     // Replaces the first check's result, so the client receives the high-speed
                     // error instead.
                     responseParameter.appCheckResult = dataManagerCheckResult;
                     return responseParameter;
                 }
             }
 
             return responseParameter;
         }
     }
 }
