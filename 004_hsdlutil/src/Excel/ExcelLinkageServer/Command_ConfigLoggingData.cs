/*
 * Handles the ConfigLoggingData command for the Excel link. commandLine[1] chooses logging or
 * event, and commandLine[2] gives the setting index, where -1 means a new entry. For a new entry,
 * DataManager.CheckAddSettingCount supplies the index, and if the check fails the method returns
 * status 1 with that check result. Otherwise the method opens the matching settings dialog modally
 * at that index, and any result other than OK turns the index into -1. It then returns status 0
 * with the resulting index as text.
 */
using System.Runtime.InteropServices;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// ロギングデータ設定コマンドクラス
    /// </summary>
    internal class Command_ConfigLoggingData : BaseCommand
    {
        /// <summary>
        /// Imported from user32. Passing -1 (ASFW_ANY) lets any process set the foreground window,
        /// and it is called after each dialog closes.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int AllowSetForegroundWindow(int ProcessID);
        /// <summary>
        /// コマンド名取得
        /// </summary>
        /// <returns>コマンド名</returns>
        protected override string getCommandName()
        {
            // Name by which this command is identified.
            return "ConfigLoggingData";
        }
        /// <summary>
        /// コマンド実行
        /// </summary>
        /// <param name="commandLine">パラメータリスト</param>
        /// <param name="dataManager">データマネージャー</param>
        /// <param name="iReportIndex">レポートウィンドウインデックス情報</param>
        /// <returns>実行結果</returns>
        public override ResponseParameter execute(string[] commandLine, DataManager dataManager, int iReportIndex, CommandParameter parameter)
        {
            // 正常応答をセット
            ResponseParameter responseParameter = new ResponseParameter();
            // Status stays 0 unless the capacity check fails; that path returns early, before any
            // parameter array is built.
            responseParameter.Status = 0;

            // int.Parse throws on non-numeric text, and a commandLine with fewer than three
            // entries throws an index error; this method catches neither.
            int settingType = ((int.Parse(commandLine[1])));
            int settingInx = ((int.Parse(commandLine[2])));
            // A type that matches neither case opens no dialog and returns the index unchanged
            // with status 0.
            switch (settingType)
            {
                // ロギングの場合
                case (int)SettingType.Logging:
                    // For a new entry, the out argument overwrites settingInx with the index that
                    // the capacity check supplies.
                    if (settingInx == -1)
                    {// 新規追加の場合
                        DataManagerCheckResult result = DataManager.CheckAddSettingCount(SettingType.Logging, out settingInx);
                        if (result.IsError)
                        {// エラーの場合
                            // エラー決着をセット
                            responseParameter.Status = 1;
                            // アプリチェック結果をセット
                            responseParameter.appCheckResult = result;
                            // 結果を戻す。
                            return responseParameter;
                        }
                    }
                    // ロギングデータ設定画面を生成
                    LoggingForm loggingForm = new LoggingForm();
                    try
                    {
                        loggingForm.BringToFront();
                        loggingForm.SettingIndex = settingInx;
                        // Set only for the logging dialog; the event dialog below gets no such
                        // flag.
                        loggingForm.IsReportLayoutRef = true;

                        // ロギングデータ設定画面を表示する。
                        if (loggingForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        {
                            // OK以外はキャンセル
                            settingInx = -1;
                        }
                        // Runs after the dialog returns, whether or not the result was OK.
                        AllowSetForegroundWindow(-1);
                    }
                    finally
                    {
                        // The finally block disposes the form even if ShowDialog throws.
                        if (loggingForm != null)
                        {
                            loggingForm.Dispose();
                        }
                    }
                    break;

                // イベントの場合
                case (int)SettingType.Event:
                    // The new-entry path mirrors the logging case, but the check uses
                    // SettingType.Event.
                    if (settingInx == -1)
                    {// 新規追加の場合
                        DataManagerCheckResult result = DataManager.CheckAddSettingCount(SettingType.Event, out settingInx);
                        if (result.IsError)
                        {// エラーの場合
                            // エラー決着をセット
                            responseParameter.Status = 1;
                            // アプリチェック結果をセット
                            responseParameter.appCheckResult = result;
                            // 結果を戻す。
                            return responseParameter;
                        }
                    }
                    // イベント設定画面を生成
                    EventForm eventForm = new EventForm();
                    try
                    {
                        eventForm.BringToFront();
                        eventForm.SettingIndex = settingInx;

                        // イベント設定画面を表示する。
                        if (eventForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        {
                            // OK以外はキャンセル
                            settingInx = -1;
                        }
                        // As in the logging case, this runs after every closed dialog.
                        AllowSetForegroundWindow(-1);
                    }
                    finally
                    {
                        if (eventForm != null)
                        {
                            eventForm.Dispose();
                        }
                    }
                    break;
            }

            // パラメータを戻す。
            responseParameter.parameter = new string[1][];
            responseParameter.parameter[0] = new string[1];
            // The index is returned as text. For example, a new entry given index 3 and confirmed
            // with OK returns "3", while a cancelled dialog returns "-1".
            responseParameter.parameter[0][0] = "" + settingInx;
            return responseParameter;
        }
    }
}
