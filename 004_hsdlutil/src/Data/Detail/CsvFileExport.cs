/*
 * Writes the current settings out as a set of CSV files in one export folder, one file per
 * settings area. ExportMain takes the settings object and the code page from the DataManager
 * singleton inside a StartChange/Rollback bracket, then calls each Export method in a fixed order.
 * Each Export method gets rows from its Create counterpart, where every row is a key in column 0
 * and a value in column 1, and saves them through CtrlUtil.SaveCsvFile with the stored code page.
 * If a save reports an error, the method shows a message box over the owner window and throws, so
 * the later files are not written. The fields target and nCodePage are shared state set by
 * ExportMain, and the Create methods depend on it having run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// CSVファイルの作成器
    /// </summary>
    public partial class CsvFileExport
    {
        #region [ 定数定義・メンバフィールド ]

        //--- クラス定数
        private const ushort CLASS_CODE = 769; //クラスコード

        //--- 出力項目の定義
        private const int COL_TBLTITLE  = 1;       //２次元シート
        private const int COL_NORMAL = 2;          //１次元シート

        //--- CSVファイルの列位置
        private const int COL_LBL_INDEX = 0; //列indexのラベル名用
        /// <summary>
        /// The Create methods write the key into line[0] and the value into line[1], which matches
        /// these two positions.
        /// </summary>
        private const int COL_DAT_INDEX = 1; //列indexのデータ値用

        //--- 登録箇所ごとの設定ファイルを出力する場合は true
        private const bool CSV_ALLOUTPUT_ENABLE = false;

        //--- メンバ変数
        private string          strExportFolder;        //出力先フォルダ
        /// <summary>
        /// Stays null until ExportMain assigns it, and every Create method dereferences it, so the
        /// Export methods must not be called before ExportMain.
        /// </summary>
        private SettingData     target;                 //出力対象
        private IWin32Window    owner;                  //呼出し元のフォーム
        /// <summary>
        /// This is only a starting value, because ExportMain replaces it with the project header's
        /// code page before any file is saved.
        /// </summary>
        private int nCodePage = 932;
        #endregion [ 定数定義・メンバフィールド ]

        #region [ public ]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nOwner">呼出し元のフォーム</param>
        /// <param name="strExport">出力先のパス</param>
        public CsvFileExport(IWin32Window nOwner, string strExport)
        {
            // The constructor only stores the folder and the owner window; nothing is read or
            // written until ExportMain runs.
            this.strExportFolder = strExport;
            this.owner = nOwner;
        }

        /// <summary>
        /// Main処理
        /// </summary>
        public void ExportMain()
        {
            DataManager data = DataManager.GetInstance();
            // StartChange is paired with the Rollback in the finally block, and that block is
            // entered only after this call succeeds.
            data.StartChange();
            try
            {
                this.target = data.SettingData;
                // The code page is read once here, so every file in one export uses the same
                // encoding.
                nCodePage = data.ProjectFileHeaderData.ICodePage;

                //--- [1]ＱＤ８１ＤＬ９６[QD81DL96.csv]
                this.ExportQD81DL96();

                //--- [2]ネットワークの設定内容[NETWORK.csv]
                this.ExportNetwork();
                //--- [3]時刻設定[TIME.csv]
                this.ExportTime();
                //--- [4]リモートCPUからのアクセス[ACCESS.csv]
                this.ExportAccessCpu();
                //--- [5]FTP[FTP.csv]
                this.ExportFtp();
                //--- [6]電子メール[EMAIL.csv]
                this.ExportEMail();
                //--- [7]アカウント[ACCOUNT.csv]
                this.ExportAccount();

                //--- [9]自動ロギング[AUTOLOG.csv]
                this.ExportAutoLogging();

                //--- [10]高速サンプリング[HIGHSAMP.csv]
                this.ExportHighSpeedSamp();

                //--- [11]コンパクトフラッシュカード[SRAM.csv]
                this.ExportCompactFlash();

                //--- [12]動作モード[OPEMODE.csv]
                this.ExportOperationMode();

                //--- [13]ロギング設定[CFG_LOGnn.csv]
                this.ExportCfg_LOGnn();

                //--- [14]イベント設定[CFG_EVTnn]
                this.ExportCfg_EVTnn();

                //--- [15]スナップショット設定[CFG_REPnn]
                this.ExportCfg_REPnn();

                //--- [16]リモートI/O設定[CFG_EXEVTnn.csv]
                this.ExportCfg_EXEVTnn();
            }
            finally
            {
                // Runs both after a full export and when an Export method throws part way through,
                // and the exception still propagates to the caller afterwards.
                data.Rollback();
            }
        }
        #endregion [ public ]

        #region [ private ]
        #region [ＱＤ８１ＤＬ９６ファイル]

        /// <summary>
        /// ＱＤ８１ＤＬ９６ファイルの出力
        /// </summary>
        private void ExportQD81DL96()
        {
            string[][] lines = this.CreateQD81DL96();

            //--- ファイル出力
            string fileName = strExportFolder + @"/QD81DL96.csv";
            // The path is built by plain concatenation with '/', so strExportFolder must not be
            // null. SaveCsvFile reports failure through the returned AppCheckResult instead of
            // throwing, which is why IsError is checked here.
            AppCheckResult appChk = CtrlUtil.SaveCsvFile(fileName, nCodePage, lines);
            if (appChk.IsError)
            {
                appChk.ShowMessageBox(this.owner, CLASS_CODE, 0);
                // The exception message is just the file name. The user has already seen the
                // message box, and throwing here ends ExportMain before the remaining files are
                // written.
                throw new Exception(fileName);
            }
        }

        /// <summary>
        /// ＱＤ８１ＤＬ９６の作成
        /// </summary>
        /// <returns>作成した文字列配列</returns>
        private string[][] CreateQD81DL96()
        {
            // Every row in these files is a key/value pair, so each array has exactly two cells.
            const int COL_COUNT = 2;

            List<string[]> vals = new List<string[]>();
            string[] line       = null;

            //--- [１]---コメント名称---
            line    = new string[COL_COUNT];
            // For example, a comment of "Line A" produces a file with the single row CMNT, Line A.
            line[0] = "CMNT";
            line[1] = target.StrComment;
            vals.Add(line);

            return vals.ToArray();
        }
        #endregion

        #region [ネットワークの設定内容]

        /// <summary>
        /// ネットワークの設定内容
        /// </summary>
        private void ExportNetwork()
        {
            string[][] lines = this.CreateNetwork();

            //--- ファイル出力
            string fileName = strExportFolder + @"/NETWORK.csv";
            AppCheckResult appChk = CtrlUtil.SaveCsvFile(fileName, nCodePage, lines);
            if (appChk.IsError)
            {
                appChk.ShowMessageBox(this.owner, CLASS_CODE, 0);
                throw new Exception(fileName);
            }
        }

        /// <summary>
        /// ネットワークの設定内容の作成
        /// </summary>
        /// <returns>作成した文字列配列</returns>
        private string[][] CreateNetwork()
        {
            const int COL_COUNT = 2;

            List<string[]> vals = new List<string[]>();
            string[] line = null;

            // All the rows below come from this one NetworkData instance.
            NetworkData network = this.target.SystemSettingData.NetworkData;

            //--- [１]---IPアドレスの設定---
            line = new string[COL_COUNT];
            line[0] = "IPADTYPE";
            // An unexpected enum value does not stop the export: it records an AssertInfo with the
            // DataManager and writes an empty value, so the key is still present in the file.
            switch (network.IpAddressType)
            {
                case IpAddressType.Auto:
                    line[1] = "AUTO";
                    break;
                case IpAddressType.Specify:
                    line[1] = "SPECIFY";
                    break;
                default:
                    AssertInfo assert = new AssertInfo("CsvFileExport", "CreateNetwork", "", "IpAddressType error.");
                    DataManager.GetInstance().AddAssertInfo(assert);
                    line[1] = "";
                    break;
            }
            vals.Add(line);

            //--- [２]---IPアドレス（手動のとき）---
            if (network.IpAddressType == IpAddressType.Specify)
            {
                // The address, subnet and gateway rows are emitted only in Specify mode. With
                // Auto, the file goes straight from IPADTYPE to DNSSTYPE.
                line = new string[COL_COUNT];
                line[0] = "IPADADRS";
                if (network.IpAddressType == IpAddressType.Specify)
                {
                    // Each address string passes through TrimIpAddress before it is written; the
                    // subnet and gateway below go through the same call.
                    string strIP = TrimIpAddress(network.IpAddress.StrIpAddress);
                    line[1] = strIP;
                }
                else
                {
                    line[1] = "";
                }
                vals.Add(line);

                //--- [２-１]---サブネットマスク---
                line = new string[COL_COUNT];
                line[0] = "IPADSUBNET";
                if (network.IpAddressType == IpAddressType.Specify)
                {
                    string strIP = TrimIpAddress(network.SubnetMask.StrIpAddress);
                    line[1] = strIP;
                }
                else
                {
                    line[1] = "";
                }
                vals.Add(line);

                //--- [２-２]---デフォルトゲートウエイ---
                line = new string[COL_COUNT];
                line[0] = "IPADGATEWAY";
                if (network.IpAddressType == IpAddressType.Specify)
                {
                    string strIP = TrimIpAddress(network.DefaultGateway.StrIpAddress);
                    line[1] = strIP;
                }
                else
                {
                    line[1] = "";
                }
                vals.Add(line);
            }

            //--- [３]---DNSサーバの設定---
            line = new string[COL_COUNT];
            line[0] = "DNSSTYPE";
            switch (network.DnsServerType)
            {
                case DnsServerType.Auto:
                    line[1] = "AUTO";
                    break;
                case DnsServerType.Specify:
                    line[1] = "SPECIFY";
                    break;
                default:
                    // Handled the same way as the IP address type: the assert is recorded and the
                    // value is left empty.
                    AssertInfo assert = new AssertInfo("CsvFileExport", "CreateNetwork", "", "DnsServerType error.");
                    DataManager.GetInstance().AddAssertInfo(assert);
                    line[1] = "";
                    break;
            }
            vals.Add(line);

            //--- [３-１]---使用するサーバのアドレス（プライマリ）---
            if (network.DnsServerType == DnsServerType.Specify)
            {
                // The primary and secondary DNS rows appear only when the DNS server type is
                // Specify, following the same pattern as the IP address rows.
                line = new string[COL_COUNT];
                line[0] = "DNSSPRI";
                if (network.DnsServerType == DnsServerType.Specify)
                {
                    string strIP = TrimIpAddress(network.PrimaryServer.StrIpAddress);
                    line[1] = strIP;
                }
                else
                {
                    line[1] = "";
                }
                vals.Add(line);

                //--- [３-２]---使用するサーバのアドレス（セカンダリ）---
                line = new string[COL_COUNT];
                line[0] = "DNSSSEC";
                if (network.DnsServerType == DnsServerType.Specify)
                {
                    string strIP = TrimIpAddress(network.SecondaryServer.StrIpAddress);
                    line[1] = strIP;
                }
                else
                {
                    line[1] = "";
                }
                vals.Add(line);
            }

            //--- [４]---自局のホスト名---
            line = new string[COL_COUNT];
            line[0] = "HOSTNAME";
            // The host name is written exactly as stored, with no trimming or mapping.
            line[1] = network.StrHostName;
            vals.Add(line);

            //--- [５]---ネットワーク診断---
            line = new string[COL_COUNT];
            line[0] = "DIAGNOSIS";
            // The boolean flag is written as YES or NO rather than the .NET True/False text.
            if (network.BNetworkDiagnosis)
            {
                line[1] = "YES";
            }
            else
            {
                line[1] = "NO";
            }
            vals.Add(line);
            //--- [５-１]---診断間隔---
            if (network.BNetworkDiagnosis)
            {
                // The interval, destination and device rows exist only when diagnosis is enabled.
                // When it is off, the file ends at DIAGNOSIS,NO.
                line = new string[COL_COUNT];
                line[0] = "DIAGINTV";
                if (network.BNetworkDiagnosis)
                {
                    // The interval is written with the default ToString formatting of IInterval.
                    line[1] = network.IInterval.ToString();
                }
                else
                {
                    line[1] = "";
                }
                vals.Add(line);

                //--- [５-２]---診断先---
                line = new string[COL_COUNT];
                line[0] = "DIAGDEST";
                if (network.BNetworkDiagnosis)
                {
                    // Gateway maps to GATEWAY and OtherUnit maps to FOLLOWING. Any other value
                    // goes through the assert path and leaves the value empty.
                    switch (network.TargetType)
                    {
                        case TargetType.Gateway:
                            line[1] = "GATEWAY";
                            break;
                        case TargetType.OtherUnit:
                            line[1] = "FOLLOWING";
                            break;
                        default:
                            AssertInfo assert = new AssertInfo("CsvFileExport", "CreateNetwork", "", "TargetType error.");
                            DataManager.GetInstance().AddAssertInfo(assert);
                            line[1] = "";
                            break;
                    }
                }
                else
                {
                    line[1] = "";
                }
                vals.Add(line);

                //--- [５-３]---診断先ユニット---
                if (network.TargetType == TargetType.OtherUnit)
                {
                    // DIAGDEVICE is added only for OtherUnit. For example, with diagnosis on and
                    // the target set to Gateway, the file ends DIAGNOSIS YES, DIAGINTV, DIAGDEST
                    // GATEWAY, with no device row.
                    line = new string[COL_COUNT];
                    line[0] = "DIAGDEVICE";
                    if (network.BNetworkDiagnosis && (network.TargetType == TargetType.OtherUnit))
                    {
                        line[1] = network.StrTargetUnit;
                    }
                    else
                    {
                        line[1] = "";
                    }
                    vals.Add(line);
                }
            }

            // The rows keep the order in which they were added, so the key order in NETWORK.csv is
            // fixed by the sequence of the blocks above.
            return vals.ToArray();
        }

        #endregion

        #region [時刻設定のファイル]

        /// <summary>
        /// 時刻設定のファイル
        /// </summary>
        private void ExportTime()
        {
            // The rows are built and saved by the same steps as the other exports, this time to
            // TIME.csv, with the same message-and-throw handling on a save error.
            string[][] lines = this.CreateTime();

            //--- ファイル出力
            string fileName = strExportFolder + @"/TIME.csv";
            AppCheckResult appChk = CtrlUtil.SaveCsvFile(fileName, nCodePage, lines);
            if (appChk.IsError)
            {
                appChk.ShowMessageBox(this.owner, CLASS_CODE, 0);
                throw new Exception(fileName);
            }
        }
        #endregion
        #endregion [ private ]
    }
}
