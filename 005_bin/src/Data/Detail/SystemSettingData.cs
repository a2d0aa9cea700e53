/*
 * Groups the complete system setting: network, time, CPU access accounts, common FTP settings, FTP
 * transfer entries, mail, account, auto start, scan cycle, Compact Flash and operation mode. The
 * constructor fills each member with a default object and allocates 64 CPU access slots and 16 FTP
 * transfer slots. It fills only the first CPU slot, whose default name depends on the code page
 * that AppUtil reports. The properties hand out and replace the member objects and arrays
 * directly, without copying them. Clone makes a deep copy by calling each member's own Clone and
 * rebuilding both arrays slot by slot.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    [Serializable]
    public class SystemSettingData : ICloneable
    {
        #region 定数定義
        private const UInt16 CLASS_CODE = 0x110D;
        #endregion
        #region フィールド
        // ネットワーク
        private NetworkData _networkData;

        // 時刻
        private TimeData _timeData;

        // CPU アカウント
        private AccessCpuData[] _accessCpuDataArray;

        // FTP共通設定
        private FtpCommonData _ftpCommonData;

        // FTP転送
        private FtpData[] _ftpDataArray;

        // Mail
        private MailData _mailData;

        // アカウント
        private AccountData _accountData;

        // Auto start
        private AutoStartData _autoStartData;

        // 制御周期
        private ScanData _scanData;

        // Compact Flash
        private CompactFlashData _compactFlashData;

        // 動作モード
        private OperationModeData _operationModeData;
        #endregion
        #region プロパティ
        // ネットワーク
        public NetworkData NetworkData
        {
            get
            {
                return _networkData;
            }
            set
            {
                _networkData = value;
            }
        }

        // 時刻
        public TimeData TimeData
        {
            get
            {
                return _timeData;
            }
            set
            {
                _timeData = value;
            }
        }

        // CPU アカウント
        public AccessCpuData[] AccessCpuDataArray
        {
            // Returns the array itself, so a caller who writes to its slots changes this instance
            // directly.
            get
            {
                return _accessCpuDataArray;
            }
            set
            {
                _accessCpuDataArray = value;
            }
        }

        // FTP共通設定
        public FtpCommonData FtpCommonData
        {
            get
            {
                return _ftpCommonData;
            }
            set
            {
                _ftpCommonData = value;
            }
        }

        // FTP転送
        public FtpData[] FtpDataArray
        {
            get
            {
                return _ftpDataArray;
            }
            set
            {
                _ftpDataArray = value;
            }
        }

        // Mail
        public MailData MailData
        {
            get
            {
                return _mailData;
            }
            set
            {
                _mailData = value;
            }
        }

        // アカウント
        public AccountData AccountData
        {
            get
            {
                return _accountData;
            }
            set
            {
                _accountData = value;
            }
        }

        // Auto start
        public AutoStartData AutoStartData
        {
            get
            {
                return _autoStartData;
            }
            set
            {
                _autoStartData = value;
            }
        }

        // 制御周期
        public ScanData ScanData
        {
            get
            {
                return _scanData;
            }
            set
            {
                _scanData = value;
            }
        }

        // Compact Flash
        public CompactFlashData CompactFlashData
        {
            get
            {
                return _compactFlashData;
            }
            set
            {
                _compactFlashData = value;
            }
        }

        // 動作モード
        public OperationModeData OperationModeData
        {
            get
            {
                return _operationModeData;
            }
            set
            {
                _operationModeData = value;
            }
        }
        #endregion
        #region 新規メソッド
        #region コンストラクタ
        public SystemSettingData()
        {
            _networkData = new NetworkData();
            _timeData = new TimeData();
            // Only slot 0 of these 64 gets an object below. Slots 1 to 63 stay null until callers
            // set them.
            _accessCpuDataArray = new AccessCpuData[64];
            _ftpCommonData = new FtpCommonData();
            // All 16 FTP transfer slots start null, and Clone keeps null slots null.
            _ftpDataArray = new FtpData[16];
            _mailData = new MailData();
            _accountData = new AccountData();
            _autoStartData = new AutoStartData();
            _scanData = new ScanData();
            _compactFlashData = new CompactFlashData();
            // Slot 0 must exist before the branch below sets its name.
            _accessCpuDataArray[0] = new AccessCpuData();

            // Windows1252系orプログラムチェック用でない場合
            if (((AppUtil.GetCodePageInit() != AppUtil.WINDOWS_CODE_PAGE_1252) && (AppUtil.GetCodePageInit() != AppUtil.GetProjectCheckMode())))
            {
                //アクセスCPU名の初期値を半角表記に変更する
                _accessCpuDataArray[0].StrAccessCpuName = "Control CPU";
            }
            else
            {
                // This branch is taken when the code page from GetCodePageInit equals
                // WINDOWS_CODE_PAGE_1252 or the value from GetProjectCheckMode. Every other code
                // page gets the literal name above.
                _accessCpuDataArray[0].StrAccessCpuName = Resources.AccessCpuNameInitText;
            }

            _operationModeData = new OperationModeData();
        }
        #endregion
        #endregion
        #region ICloneメンバー

        /// <summary>
        /// The constructor defaults of the new instance, including its code page lookup, are all
        /// replaced below. Any member that is null here stays null in the copy.
        /// </summary>
        public object Clone()
        {
            SystemSettingData systemSettingData = new SystemSettingData();

            // Networ
            if (_networkData != null)
            {
                systemSettingData.NetworkData = (NetworkData)_networkData.Clone();
            }
            else
            {
                systemSettingData.NetworkData = null;
            }

            // Time
            if (_timeData != null)
            {
                systemSettingData.TimeData = (TimeData)_timeData.Clone();
            }
            else
            {
                systemSettingData.TimeData = null;
            }

            // CPU アカウント
            systemSettingData.AccessCpuDataArray = new AccessCpuData[_accessCpuDataArray.Length];

            for (int index = 0; index < _accessCpuDataArray.Length; index++)
            {
                if (_accessCpuDataArray[index] != null)
                {
                    // Each non-null slot is cloned, so the copy shares no CPU access object with
                    // the source. Null slots stay in place, which keeps the slot positions the
                    // same.
                    systemSettingData.AccessCpuDataArray[index] = (AccessCpuData)_accessCpuDataArray[index].Clone();
                }
                else
                {
                    systemSettingData.AccessCpuDataArray[index] = null;
                }
            }

            // FTP共通設定
            if (_ftpCommonData != null)
            {
                systemSettingData.FtpCommonData = (FtpCommonData)_ftpCommonData.Clone();
            }
            else
            {
                systemSettingData.FtpCommonData = null;
            }

            // FTP転送
            systemSettingData.FtpDataArray = new FtpData[_ftpDataArray.Length];

            for (int index = 0; index < _ftpDataArray.Length; index++)
            {
                if (_ftpDataArray[index] != null)
                {
                    systemSettingData.FtpDataArray[index] = (FtpData)_ftpDataArray[index].Clone();
                }
                else
                {
                    systemSettingData.FtpDataArray[index] = null;
                }
            }

            // Mail
            if (_mailData != null)
            {
                systemSettingData.MailData = (MailData)_mailData.Clone();
            }
            else
            {
                systemSettingData.MailData = null;
            }

            // アカウント
            if (_accountData != null)
            {
                systemSettingData.AccountData = (AccountData)_accountData.Clone();
            }
            else
            {
                systemSettingData.AccountData = null;
            }

            // Auto Start
            if (_autoStartData != null)
            {
                systemSettingData.AutoStartData = (AutoStartData)_autoStartData.Clone();
            }
            else
            {
                systemSettingData.AutoStartData = null;
            }

            // 制御周期
            if (_scanData != null)
            {
                systemSettingData.ScanData = (ScanData)_scanData.Clone();
            }
            else
            {
                systemSettingData.ScanData = null;
            }

            // Compact Flash
            if (_compactFlashData != null)
            {
                systemSettingData.CompactFlashData = (CompactFlashData)_compactFlashData.Clone();
            }
            else
            {
                systemSettingData.CompactFlashData = null;
            }

            // 動作モード
            if (_operationModeData != null)
            {
                systemSettingData.OperationModeData = (OperationModeData)_operationModeData.Clone();
            }
            else
            {
                systemSettingData.OperationModeData = null;
            }
           
            return systemSettingData;
        }

        #endregion
    }
}
