/*
 * Sends request codes and file operations to a logger unit for the online diagnosis form, and adds
 * to that form a result struct for connecting to a unit and row and column enums for an event
 * grid. Each request builds a new UnitManageClient from the connection settings held by
 * DataManager and connects, with or without credentials. It then checks the model name and either
 * runs a binary request or reads or deletes a file, then disconnects. The outcome is the returned
 * ushort, plus RetEnum and ApError on the instance, which stay set across calls until
 * ErrorStatusClear resets them.
 */
using System.Windows.Forms;
using System;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using System.Drawing.Drawing2D;
using System.Net;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// オンライン診断フォームクラス
    /// </summary>
    public partial class OnlineDiagnosisForm : DialogForm
    {
        #region メンバ変数

        /// <summary>
        /// エラーコード格納文字列
        /// </summary>
        public static string[] strErrMessage = new string[65536];

        /// <summary>
        /// Static lock target; being the form's Type object, it is the same instance that any other
        /// code locking on typeof(OnlineDiagnosisForm) would lock on.
        /// </summary>
        private static object changeLock = typeof(OnlineDiagnosisForm);

        #endregion

        /// <summary>
        /// ユニットへの接続処理用構造体
        /// </summary>
        private struct ConnectWorkerResult
        {
            /// <summary>
            /// In a default-initialised struct every flag is false and the exception reference is
            /// null, so a caller sets only the fields that apply.
            /// </summary>
            public bool bError;
            public UnitManageClientException unitManageClientException;
            public bool bVersionCheckError;
            public bool bUnnecessaryAuthentication;
            /// <summary>モデル名チェックエラー</summary>
            public bool bModelNameCheckError;
        }

        /// <summary>
        /// Column indices of a two-column item/value grid: column 0 holds the label and column 1
        /// its value.
        /// </summary>
        private enum ExEventGridCol
        {
            Item = 0,
            Value = 1
        }
        /// <summary>
        /// Row indices of that grid: row 0 is the header and rows 1 to 8 each hold one event
        /// statistic.
        /// </summary>
        private enum ExEventGridRow
        {
            Header = 0,
            ErrorCode = 1,
            NewSaveFileNumber = 2,
            OldSaveFileNumber = 3,
            AverageSampling = 4,
            MaxSampling = 5,
            MaxEvent = 6,
            TotalEventCount = 7,
            TotalEventRecord = 8
        }
    }

    /// <summary>
    /// オンライン診断の尋問用クラス
    /// </summary>
    public class OnlineDiagnosisCommunication
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 1017;

        /// <summary>戻り値</summary>
        private OnlineDiagnosisReturnEnum retEnum;
        /// <summary>UnitManageClientException</summary>
        private UnitManageClientException epError;

        /// <summary>
        /// 戻り値
        /// </summary>
        public OnlineDiagnosisReturnEnum RetEnum
        {
            get { return retEnum; }
            set { retEnum = value; }
        }

        /// <summary>
        /// UnitManageClientException
        /// </summary>
        public UnitManageClientException ApError
        {
            get { return epError; }
            set { epError = value; }
        }

        /// <summary>
        /// エラーステータスをクリアする
        /// </summary>
        public void ErrorStatusClear()
        {
            // The request methods set epError only on a UnitManageClientException and never reset
            // it, so an exception stored by one call stays visible through ApError until this is
            // called.
            retEnum = OnlineDiagnosisReturnEnum.None;
            epError = null;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineDiagnosisCommunication()
        {
            // Starts each instance with RetEnum None and no stored exception.
            ErrorStatusClear();
        }

        /// <summary>
        /// ユニットへ尋問する(引数のコードの他に追加の引数がない場合に使用)
        /// </summary>
        /// <param name="requestCode">指示コード</param>
        /// <returns>0:正常 8001:ユニット異常 8002:モジュール異常</returns>
        public ushort repuestExecute_CodeOnly(ushort requestCode)
        {
            // Sends 16 zero bytes as the parameter block, since sendBytes.Length is passed as the
            // size.
            byte[] bByte = new byte[16];
            byte[] rByte = new byte[16];
            int iReciveByteNum = 0;
            bool bDummy;

            // Message level 2 lets both the success and failure paths update RetEnum; the
            // model-name flag is dropped here, so a model mismatch comes back as 0, the same value
            // as success.
            return repuestExecute(requestCode, bByte, rByte, 2, out iReciveByteNum, out bDummy);
        }

        /// <summary>
        /// ユニットへ尋問する(引数がコードとindexのみの場合に使用)
        /// </summary>
        /// <param name="requestCode">指示コード</param>
        /// <param name="usIndex">指示対象Index</param>
        /// <param name="bModelNameCheckError">モデル名チェックエラー</param>
        /// <returns>0:正常 8001:ユニット異常 8002:モジュール異常</returns>
        public ushort repuestExecute_Index(ushort requestCode, ushort usIndex, out bool bModelNameCheckError)
        {
            byte[] sendBytes = new byte[16];
            byte[] reciveBytes = new byte[16];
            // GetBytes follows the machine's byte order; on a little-endian machine index 0x0102
            // gives b[0] = 0x02 and b[1] = 0x01, so the low byte goes first in the parameter
            // block.
            byte[] b = System.BitConverter.GetBytes(usIndex);

            sendBytes[0] = (byte)b[0];                 //Index 下位バイト
            sendBytes[1] = (byte)b[1];                 //Index 上位バイト

            // Bytes 2 to 15 stay zero, and all 16 bytes are still sent.
            int iReciveByteNum = 0;

            return repuestExecute(requestCode, sendBytes, reciveBytes, 2, out iReciveByteNum, out bModelNameCheckError);
        }

        /// <summary>
        /// ユニットへ尋問する(ファイル操作以外用)
        /// </summary>
        /// <param name="requestCode">指示コード</param>
        /// <param name="sendBytes"></param>
        /// <param name="reciveBytes"></param>
        /// <param name="messageLevel"></param>
        /// <param name="ireciveByteNum"></param>
        /// <param name="bModelNameCheckError">モデル名チェックエラー</param>
        /// <returns>0:正常 8001:ユニット異常 8002:モジュール異常</returns>
        public ushort repuestExecute(ushort requestCode, byte[] sendBytes, byte[] reciveBytes, Int32 messageLevel, out int ireciveByteNum, out bool bModelNameCheckError)
        {
            int iDataNum = 0;                                                               //受信データバイト数
            // Stays 65535 when connecting or the model check throws before ExecRequest runs, so
            // the caller can tell that no response was read.
            ushort usRet = 65535;                                                           //戻り値
            bModelNameCheckError = false;                                                   //モデル名チェックエラー

            DataManager dataManager = DataManager.GetInstance();

            ireciveByteNum = 0;

            ConnectSettingData conDat = new ConnectSettingData();                           //接続設定データ
            conDat = dataManager.AttachedData.ConnectSettingData;

            //----------
            //通信用データ
            //----------
            UnitConnectType unitConnectType = conDat.UnitConnectType;       //接続設定種別
            IPAddress ip = conDat.IpAddress;                                //ユニットのIPアドレス
            string sUserName = conDat.StrUserName;                          //ユーザ名
            string sPassword = conDat.StrPassword;                          //パスワード
            bool bAuthentication = conDat.BCertify;                         //認証要／不要

            //UnitManageClient
            UnitManageClient client;
            // Picks how the client finds the unit: a fixed IP address, or a lookup on the directly
            // connected link with no address given.
            switch (unitConnectType)
            {
                // "IPアドレスで指定"を選択した場合
                case UnitConnectType.IP_ADDRESS:
                    client = new UnitManageClient(unitConnectType, ip);
                    break;
                // "ユニットを検索"を選択した場合
                case UnitConnectType.ETHER_DIRECT:
                    client = new UnitManageClient(unitConnectType);
                    client.LookupTimeout = 400;
                    break;
                // どちらでもない
                default:
                    //AppErrInfo
                    AssertInfo tempAssertInfo = new AssertInfo(
                                this.ToString(),
                                "OnlineDiagnosisForm_repuestExecute",
                                "ConnectTypeSpecify",
                                ""
                            );
                    // An unknown connection type is only recorded as an assert entry; the client
                    // is still built with the IP address so the request goes ahead.
                    DataManager.GetInstance().AddAssertInfo(tempAssertInfo);

                    client = new UnitManageClient(unitConnectType, ip);
                    break;
            }


            // The inline comments mark 10000 as 10 seconds, so on that scale the two request
            // timeouts of 300000 allow 300 seconds.
            client.ConnectTimeout = 10000;      //接続処理10秒
            client.DisconnectTimeout = 10000;   //切断処理10秒
            client.Timeout = 300000;
            client.AsyncTimeout = 300000;

            // Disposal runs on every exit from this block, including the early return after a
            // model mismatch and any caught exception.
            using ((IDisposable)client)
            {
                //ユニットへの接続
                try
                {
                    // Credentials are sent only when the settings say authentication is required;
                    // otherwise both are passed as null.
                    if (bAuthentication)
                    {
                        client.Connect(sUserName, sPassword);
                    }
                    else 
                    {
                        client.Connect(null, null);   // 認証不要
                    }

                    //モデル名をチェックする
                    AppCheckResult modelCheckResult = CtrlUtil.CheckModelName(client);
                    // On a model mismatch no request is sent: the flag is set and 0 is returned,
                    // and only disposal closes the connection.
                    if (modelCheckResult.IsError)
                    {
                        bModelNameCheckError = true;
                        return 0;
                    }

                    //応答受信用
                    usRet = client.ExecRequest(
                            requestCode,
                            sendBytes,                                              //パラメータ
                            sendBytes.Length,                                       //パラメータサイズ
                            reciveBytes,                                            //受信データ
                            out iDataNum                                            //受信データバイト数
                        );

                    // The value ExecRequest returns is replaced by the first two response bytes
                    // read in machine byte order; on a little-endian machine bytes 0x01, 0x80 give
                    // 0x8001. reciveBytes therefore needs at least 2 bytes.
                    usRet = System.BitConverter.ToUInt16(reciveBytes, 0);           //応答結果
                    // Stays 0 after a model mismatch or an exception, so callers should read
                    // reciveBytes only when this count is non-zero.
                    ireciveByteNum = iDataNum;

                    // Reached only on the normal path; after an exception the connection is closed
                    // only by disposal.
                    client.Disconnect();

                    // With message level 0 RetEnum is left untouched; at higher levels both
                    // branches set None, so a non-zero response code is reported only through the
                    // return value.
                    if (usRet == 0)                                                 //尋問成功の場合
                    {
                        if (messageLevel >= 2)
                        {
                            retEnum = OnlineDiagnosisReturnEnum.None;
                        }
                    }
                    else
                    {
                        if (messageLevel >= 1)                                          //尋問失敗
                        {
                            retEnum = OnlineDiagnosisReturnEnum.None;
                        }
                    }
                }
                catch (UnitManageClientException e)                         //tryで実行した内容中に実行時エラーが発生時
                {
                    // Below level 1 the exception is swallowed without trace; the return value is
                    // then 65535 if it failed before ExecRequest, or the response code if
                    // Disconnect threw.
                    if (messageLevel >= 1)
                    {
                        retEnum = OnlineDiagnosisReturnEnum.Error;
                        epError = e;                                                    //UnitManageClientExceptionの格納
                    }
                }
                catch (System.Exception)
                {
                }
            }

            // Returns 0 on success or model mismatch, the unit's response code, or 65535 when no
            // response was read.
            return usRet;
        }

        /// <summary>
        /// ユニットへ尋問する(ファイル操作用用)
        /// </summary>
        /// <param name="requestCode">指示コード</param>
        /// <param name="sendString"></param>
        /// <param name="reciveBytes"></param>
        /// <param name="messageLevel"></param>
        /// <param name="bModelNameCheckError">モデル名チェックエラー</param>
        /// <returns></returns>
        public ushort repuestExecute(ushort requestCode, string sendString, out byte[] reciveBytes, Int32 messageLevel, out bool bModelNameCheckError)
        {
            // Returned unchanged for an unknown request code or when the connection or model check
            // throws.
            ushort usRet = 65535;                                                           //戻り値
            // Left null unless request code 1 reads a file successfully.
            reciveBytes = null;
            bModelNameCheckError = false;                                                   //モデル名チェックエラー

            DataManager dataManager = DataManager.GetInstance();

            ConnectSettingData conDat = new ConnectSettingData();                           //接続設定データ
            conDat = dataManager.AttachedData.ConnectSettingData;

            //----------
            //通信用データ
            //----------
            UnitConnectType unitConnectType = conDat.UnitConnectType;       //接続設定種別
            IPAddress ip = conDat.IpAddress;                                //ユニットのIPアドレス
            string sUserName = conDat.StrUserName;                          //ユーザ名
            string sPassword = conDat.StrPassword;                          //パスワード
            bool bAuthentication = conDat.BCertify;                         //認証要／不要

            UnitManageClient client;
            switch (unitConnectType)
            {
                // "IPアドレスで指定"を選択した場合
                case UnitConnectType.IP_ADDRESS:
                    client = new UnitManageClient(unitConnectType, ip);
                    break;
                // "ユニットを検索"を選択した場合
                case UnitConnectType.ETHER_DIRECT:
                    client = new UnitManageClient(unitConnectType);
                    client.LookupTimeout = 400;
                    break;
                // どちらでもない
                default:
                    //AppErrInfo
                    AssertInfo tempAssertInfo = new AssertInfo(
                                this.ToString(),
                                "OnlineDiagnosisForm_repuestExecute",
                                "ConnectTypeSpecify",
                                ""
                            );
                    DataManager.GetInstance().AddAssertInfo(tempAssertInfo);

                    client = new UnitManageClient(unitConnectType, ip);
                    break;
            }

            client.ConnectTimeout = 10000;      //接続処理10秒
            client.DisconnectTimeout = 10000;   //切断処理10秒
            client.Timeout = 300000;
            client.AsyncTimeout = 300000;
            using ((IDisposable)client)
            {
                try
                {

                    if (bAuthentication)
                    {
                        client.Connect(sUserName, sPassword);
                    }
                    else 
                    {
                        client.Connect(null, null);   // 認証不要
                    }

                    //モデル名をチェックする
                    AppCheckResult modelCheckResult = CtrlUtil.CheckModelName(client);
                    if (modelCheckResult.IsError)
                    {
                        bModelNameCheckError = true;
                        // A model mismatch returns 0 with no file operation, so callers must check
                        // the flag before trusting reciveBytes.
                        return 0;
                    }

                    // Request code 1 reads the named file, 2 deletes it with the mode flag false,
                    // and 3 deletes it with the flag true, as the inline comments mark.
                    switch (requestCode)
                    {
                        case 1:                                                 //ファイル読み出し
                            reciveBytes = client.GetFile(sendString, true);//反転モードにして読む
                            usRet = 0;
                            break;
                        case 2:                                                 //ファイル削除指示に終了報告 
                            client.DeleteFile(sendString, false);               //反転モードしないで書く
                            usRet = 0;
                            break;
                        case 3:                                                 //ファイル削除指示に終了報告(反転モードあり)
                            client.DeleteFile(sendString, true);                //反転モードにして書く
                            usRet = 0;
                            break;
                        default:
                            //AppErrInfo
                            AssertInfo tempAssertInfo = new AssertInfo(
                                        this.ToString(),
                                        "OnlineDiagnosisForm_repuestExecute",
                                        "RequestCodeSpecify",
                                        ""
                                    );
                            // An unrecognised code is recorded as an assert entry and returns
                            // 65535 without sending anything; disposal then closes the connection.
                            DataManager.GetInstance().AddAssertInfo(tempAssertInfo);

                            return usRet;
                    }

                    // usRet is always 0 when this line is reached, because each handled case sets
                    // it to 0 and the default case has already returned.
                    client.Disconnect();

                    // Only the success branch can run on this path, so at level 2 or higher
                    // RetEnum ends as None.
                    if (usRet == 0)                                                 //尋問成功の場合
                    {
                        if (messageLevel >= 2)
                        {
                            retEnum = OnlineDiagnosisReturnEnum.None;
                        }
                    }
                    else
                    {
                        if (messageLevel >= 1)                                      //尋問失敗
                        {
                            retEnum = OnlineDiagnosisReturnEnum.None;
                        }
                    }
                }
                catch (UnitManageClientException e)                                     //tryで実行した内容中に実行時エラーが発生時
                {
                    // As in the binary overload, below level 1 a client exception leaves no status
                    // behind and the caller sees only the return value.
                    if (messageLevel >= 1)
                    {
                        retEnum = OnlineDiagnosisReturnEnum.Error;
                        epError = e;                                                //UnitManageClientExceptionの格納
                    }
                }
                catch (System.Exception) 
                {
                }
            }

            // Returns 0 after a successful file operation or a model mismatch, and 65535 after any
            // caught failure.
            return usRet;
        }
    }
}
