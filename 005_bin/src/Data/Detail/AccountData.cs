/*
 * Holds account settings as plain serializable records. AccountDetailData describes one user: a
 * name, a password, an AuthorityType and six access flags. AccountData groups a fixed-size array
 * of such users with one authentication switch. Two read-only properties turn a user's settings
 * into list-view text, one from the authority value and one by joining the names of permitted
 * folders. OperationModeData and LabelRelationData are small records of the same style. Every
 * class implements ICloneable by building a fresh instance and copying each field through its
 * setter, and AccountData also clones each non-null array entry, so a copy can be edited without
 * touching the original.
 */
using System;
using System.Text;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// Accountクラス
    /// </summary>
    [Serializable]
    public class AccountDetailData : ICloneable
    {
        private const UInt16 CLASS_CODE = 0x1137;

        #region フィールド

        /// <summary>
        /// The user name and password are held as given. The constructor starts both as empty
        /// strings, so they are non-null unless a caller assigns null.
        /// </summary>
        private string _strUserName;
        private string _strPassword;
        /// <summary>
        /// The authority level decides which display string StrAuthority returns and whether
        /// StrFolder lists any folders at all.
        /// </summary>
        private AuthorityType _authorityType;
        /// <summary>
        /// Of the access flags, StrFolder reads all but _bUser; _bUser is only stored and copied in
        /// this class.
        /// </summary>
        private bool _bReport;
        private bool _bUser;
        private bool _bLogging;
        private bool _bEvent;
        private bool _bRecipe; 
        private bool _bExEvent;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// 初期化用コンストラクタ
        /// </summary>
        public AccountDetailData()
        {
            this._strUserName = "";
            this._strPassword = "";
            // A new account starts with Administrator authority and all flags off. StrFolder
            // returns an empty string for it, because folders are listed only for ReadWrite.
            this._authorityType = AuthorityType.Administrator;
            this._bReport = false;
            this._bUser = false;
            this._bLogging = false;
            this._bEvent = false;
            this._bRecipe = false; 
            this._bExEvent = false;
        }

        #endregion

        #region パブリック メソッド

        #region プロパティ

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string StrUserName
        {
            get { return this._strUserName; }
            set { this._strUserName = value; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string StrPassword
        {
            get { return this._strPassword; }
            set { this._strPassword = value; }
        }

        /// <summary>
        /// 権限
        /// </summary>
        public AuthorityType AuthorityType
        {
            get { return this._authorityType; }
            set { this._authorityType = value; }
        }

        /// <summary>
        /// レポート表示
        /// </summary>
        public bool BReport
        {
            get { return this._bReport; }
            set { this._bReport = value; }
        }

        /// <summary>
        /// ユーザ情報表示
        /// </summary>
        public bool BUser
        {
            get { return this._bUser; }
            set { this._bUser = value; }
        }

        /// <summary>
        /// ロギング操作
        /// </summary>
        public bool BLogging
        {
            get { return this._bLogging; }
            set { this._bLogging = value; }
        }

        /// <summary>
        /// イベント操作
        /// </summary>
        public bool BEvent
        {
            get { return this._bEvent; }
            set { this._bEvent = value; }
        }

        /// <summary>
        /// レシピ操作
        /// </summary>
        public bool BRecipe
        {
            get { return this._bRecipe; }
            set { this._bRecipe = value; }
        }

        /// <summary>
        /// 特殊イベントデータ操作
        /// </summary>
        public bool BExEvent
        {
            get { return this._bExEvent; }
            set { this._bExEvent = value; }
        }

        /// <summary>
        /// 権限文字列取得(ListView用)
        /// </summary>
        public string StrAuthority
        {
            get
            {
                // Maps the stored authority value to a localized resource string for display.
                string strAuthority = "";

                switch (this._authorityType)
                {
                    case AuthorityType.Administrator:
                        strAuthority = Properties.Resources.AuthorityTypeAdministratorText;
                        break;
                    case AuthorityType.ReadWrite:
                        strAuthority = Properties.Resources.AuthorityTypeReadWriteText;
                        break;
                    case AuthorityType.ReadOnly:
                        strAuthority = Properties.Resources.AuthorityTypeReadOnlyText;
                        break;
                    // Any value outside the three known members shows the administrator text, so
                    // an unexpected enum value still produces a non-empty cell.
                    default:
                        strAuthority = Properties.Resources.AuthorityTypeAdministratorText;
                        break;
                }

                return strAuthority;
            }
        }

        /// <summary>
        /// アクセスフォルダ文字列取得(ListView用)
        /// </summary>
        public string StrFolder
        {
            get
            {
                // Builds a space-separated list of folder names. For Administrator, ReadOnly or
                // any other authority the builder stays empty and the result is an empty string.
                StringBuilder strbAccessFolder = new StringBuilder();
                if (this._authorityType == AuthorityType.ReadWrite)
            {
                // Names are appended in a fixed order: logging, event, report, recipe, special
                // event. Example: ReadWrite with _bLogging and _bRecipe on gives the logging text,
                // one space, then the recipe text.
                if (this._bLogging)
                {
                    // A space is added only after something has already been appended, so the
                    // result has no leading or trailing space.
                    if (!String.IsNullOrEmpty(strbAccessFolder.ToString()))
                    {
                        strbAccessFolder.Append(" ");
                    }
                    strbAccessFolder.Append(Properties.Resources.FolderLoggingText);
                }
                if (this._bEvent)
                {
                    if (!String.IsNullOrEmpty(strbAccessFolder.ToString()))
                    {
                        strbAccessFolder.Append(" ");
                    }
                    strbAccessFolder.Append(Properties.Resources.FolderEventText);
                }
                if (this._bReport)
                {
                    if (!String.IsNullOrEmpty(strbAccessFolder.ToString()))
                    {
                        strbAccessFolder.Append(" ");
                    }
                    strbAccessFolder.Append(Properties.Resources.FolderReportText);
                }
                if (this._bRecipe)
                {
                    if (!String.IsNullOrEmpty(strbAccessFolder.ToString()))
                    {
                        strbAccessFolder.Append(" ");
                    }
                    strbAccessFolder.Append(Properties.Resources.FolderRecipeText);
                }
                if (this._bExEvent)
                {
                    if (!String.IsNullOrEmpty(strbAccessFolder.ToString()))
                    {
                        strbAccessFolder.Append(" ");
                    }
                    strbAccessFolder.Append(Properties.Resources.FolderExEventText);
                }
            }

                return strbAccessFolder.ToString();
            }
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// クラスのメンバをMemberwiseClone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Builds a new instance instead of calling MemberwiseClone and copies each field by
            // hand. A field added to the class must also be copied here, or the clone keeps the
            // constructor default.
            AccountDetailData _clone = new AccountDetailData();
            // Strings are immutable, so sharing the same string references with the original is as
            // good as a copy.
            _clone.StrUserName = this._strUserName;
            _clone.StrPassword = this._strPassword;
            _clone.AuthorityType = this._authorityType;
            _clone.BReport = this._bReport;
            _clone.BUser = this._bUser;
            _clone.BLogging = this._bLogging;
            _clone.BEvent = this._bEvent;
            _clone.BRecipe = this._bRecipe;
            _clone.BExEvent = this._bExEvent;

            return _clone;
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Accountクラス
    /// </summary>
    [Serializable]
    public class AccountData : ICloneable
    {
        private const UInt16 CLASS_CODE = 0x1116;

        #region フィールド

        /// <summary>
        /// Slots for account entries. The constructor creates 16 slots that are all null, so
        /// callers must fill an entry before reading its properties.
        /// </summary>
        private AccountDetailData[] _accountDetailDataArray;
        /// <summary>
        /// Authentication switch stored next to the array; within this class only Clone reads it.
        /// </summary>
        private bool _bAuthentication;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// 初期化用コンストラクタ
        /// </summary>
        public AccountData()
        {
            this._accountDetailDataArray = new AccountDetailData[16];
            this._bAuthentication = false;
        }

        #endregion

        #region パブリック メソッド

        #region プロパティ

        /// <summary>
        /// アカウント詳細
        /// </summary>
        public AccountDetailData[] AccountDetailDataArray
        {
            get { return this._accountDetailDataArray; }
            // The setter replaces the whole array, so its length need not stay 16. Clone sizes its
            // copy from whatever array is held.
            set { this._accountDetailDataArray = value; }
        }

        /// <summary>
        /// 認証の設定
        /// </summary>
        public bool BAuthentication
        {
            get { return this._bAuthentication; }
            set { this._bAuthentication = value; }
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// クラスのメンバをMemberwiseClone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // AccountDetailData配列部はディープコピーを行う。
            AccountData accountDataClone = new AccountData();
            // The copy has the same length as the source array, which must not be null here.
            accountDataClone.AccountDetailDataArray = new AccountDetailData[this._accountDetailDataArray.Length];
            for (int index = 0; index < this._accountDetailDataArray.Length; index++)
            {
                // Null slots stay null in the clone. Each filled slot gets its own
                // AccountDetailData copy, so editing the clone's entries leaves the original
                // untouched.
                if (this._accountDetailDataArray[index] != null)
                {
                    accountDataClone.AccountDetailDataArray[index] = (AccountDetailData)this._accountDetailDataArray[index].Clone();
                }
                else
                {
                    accountDataClone.AccountDetailDataArray[index] = null;
                }
            }

            accountDataClone.BAuthentication = this._bAuthentication;

            return accountDataClone;
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// OperationModeDataクラス
    /// </summary>
    [Serializable]
    public class OperationModeData : ICloneable
    {
        #region フィールド

        /// <summary>
        /// 拡張イベント
        /// </summary>
        private bool _bExEventMode;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// 初期化用コンストラクタ
        /// </summary>
        public OperationModeData()
        {
            // Extended event mode starts off.
            this._bExEventMode = false;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 拡張イベント
        /// </summary>
        public bool BExEventMode
        {
            get { return this._bExEventMode; }
            set { this._bExEventMode = value; }
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// クラスのメンバをMemberwiseClone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            OperationModeData _clone = new OperationModeData();
            // The only field is copied into a fresh instance.
            _clone.BExEventMode = this._bExEventMode;
            return _clone;
        }

        #endregion
    }

    /// <summary>
    /// LabelRelationクラス
    /// </summary>
    [Serializable]
    public class LabelRelationData : ICloneable
    {
        private const UInt16 CLASS_CODE = 0x1146;

        #region フィールド

        private LabelRelationType _labelRelationType;
        private string _strLabelName;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// 初期化用コンストラクタ
        /// </summary>
        public LabelRelationData()
        {
            // A new relation starts with no relation type and an empty label name.
            this._labelRelationType = LabelRelationType.None;
            this._strLabelName = "";
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 紐付けタイプ
        /// </summary>
        public LabelRelationType LabelRelationType
        {
            get { return this._labelRelationType; }
            set { this._labelRelationType = value; }
        }

        /// <summary>
        /// ラベル名
        /// </summary>
        public string StrLabelName
        {
            get { return this._strLabelName; }
            set { this._strLabelName = value; }
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// クラスのメンバをMemberwiseClone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            LabelRelationData _clone = new LabelRelationData();
            _clone.LabelRelationType = this._labelRelationType;
            // Both values are copied into a fresh instance. The string reference is shared, which
            // is harmless because strings are immutable.
            _clone.StrLabelName = this._strLabelName;
            return _clone;
        }

        #endregion
    }
}
