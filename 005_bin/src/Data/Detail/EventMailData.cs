/*
 * Holds the mail settings for an event: the send flag, the subject title, fixed header and footer
 * text, three device-data indexes, a bulk-display flag, and an array of per-mail layout entries.
 * The constructor makes a two-slot layout array with each slot filled. Clone copies the scalar
 * fields and builds a new array whose elements are cloned one by one, so the copy does not share
 * layout objects with the original.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// イベント発生メール送信データのクラスです。
    /// </summary>
    [Serializable]
    public class EventMailData : ICloneable
    {
        #region Private Member
        const ushort CLASS_CODE = 0x112c;

        /// <summary>
        /// メール送信/送信しないを保持するフィールドです。
        /// </summary>
        /// <remarks>
        /// メール送信する([ true ])、送信しない([ false ])を保持します。
        /// </remarks>
        private bool _bMailSend;

        /// <summary>
        /// 件名に表示するタイトルを保持するフィールドです。
        /// </summary>
        private String _strMailTitle;

        /// <summary>
        /// メール本文の固定文字列を保持するフィールドです。
        /// </summary>
        private String _strMailHeader;

        /// <summary>
        /// メール本文の固定文字列を保持するフィールドです。
        /// </summary>
        private String _strMailFooter;


        /// <summary>
        /// メール本文の動的文字列表示用データ。
        /// 「デバイスデータ1」を保持するフィールドです。
        /// </summary>
        private int _iMailDetailDataIndex1;

        /// <summary>
        /// メール本文の動的文字列表示用データ。
        /// 「デバイスデータ2」を保持するフィールドです。
        /// </summary>
        private int _iMailDetailDataIndex2;

        /// <summary>
        /// メール本文の動的文字列表示用データ。
        /// 「デバイスデータ3」を保持するフィールドです。
        /// </summary>
        private int _iMailDetailDataIndex3;


        /// <summary>
        /// メール本文の「一括表示」の使用有無を保持するフィールドです。
        /// </summary>
        private bool _bTag;

        /// <summary>
        /// メール本文の「個別メールレイアウト情報」を保持するフィールドです。
        /// </summary>
        private MailContentDetailData[] _mailContentDetailDataArray;
        #endregion

        #region Public Method
        #region Constructor
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public EventMailData()
        {
            _bMailSend        = false;
            _strMailTitle     = "";
            _strMailHeader    = "";
            _strMailFooter    = "";
            // The three indexes start at -1, a value that no zero-based index can take.
            _iMailDetailDataIndex1 = -1;
            _iMailDetailDataIndex2 = -1;
            _iMailDetailDataIndex3 = -1;
            _bTag             = false;
            // A new instance always has exactly two non-null layout entries. The property setter
            // can later replace the array with one of another length, or with null.
            _mailContentDetailDataArray = new MailContentDetailData[2];
            for (int i = 0; i < _mailContentDetailDataArray.Length; i++)
            {
                _mailContentDetailDataArray[i] = new MailContentDetailData();
            }
        }
        #endregion

        #region Property

        /// <summary>
        /// メール送信/送信しないの値を取得・設定します。
        /// </summary>
        /// <remarks>
        /// メール送信する([ true ])、送信しない([ false ])を取得・設定します。
        /// </remarks>
        public bool BMailSend
        {
            get { return this._bMailSend; }
            set { this._bMailSend = value; }
        }

        /// <summary>
        /// 件名に表示するタイトルの値を取得・設定します。
        /// </summary>
        public String StrMailTitle
        {
            get { return _strMailTitle; }
            set { _strMailTitle = value; }
        }

        /// <summary>
        /// メール本文の固定文字列の値を取得・設定します。
        /// </summary>
        public string StrMailHeader
        {
            get { return _strMailHeader; }
            set { _strMailHeader = value; }
        }

        /// <summary>
        /// メール本文の固定文字列の値を取得・設定します。
        /// </summary>
        public string StrMailFooter
        {
            get { return _strMailFooter; }
            set { _strMailFooter = value; }
        }

        /// <summary>
        /// メール本文の動的文字列表示用データ(1)のへの値を取得・設定します。
        /// </summary>
        public int IMailDetailDataIndex1
        {
            get { return _iMailDetailDataIndex1; }
            set { _iMailDetailDataIndex1 = value; }
        }

        /// <summary>
        /// メール本文の動的文字列表示用データ(2)のへの値を取得・設定します。
        /// </summary>
        public int IMailDetailDataIndex2
        {
            get { return _iMailDetailDataIndex2; }
            set { _iMailDetailDataIndex2 = value; }
        }

        /// <summary>
        /// メール本文の動的文字列表示用データ(3)のへの値を取得・設定します。
        /// </summary>
        public int IMailDetailDataIndex3
        {
            get { return _iMailDetailDataIndex3; }
            set { _iMailDetailDataIndex3 = value; }
        }

        /// <summary>
        /// メール本文の「一括表示」の使用有無の値を取得・設定します。
        /// </summary>
        public bool BTag
        {
            get { return _bTag; }
            set { _bTag = value; }
        }

        /// <summary>
        /// メール本文の「個別メールレイアウト情報」の値を取得・設定します。
        /// </summary>
        public MailContentDetailData[] MailContentDetailDataArray
        {
            get { return _mailContentDetailDataArray; }
            // The setter stores the caller's array reference as is, so changes the caller makes to
            // that array afterwards show through this object.
            set { _mailContentDetailDataArray = value; }
        }

        #endregion
        #endregion

        #region ICloneable メンバ
        /// <summary>
        /// 現在のインスタンスを複製します。
        /// </summary>
        /// <returns>複製したインスタンスを返します。</returns>
        public object Clone()
        {
            EventMailData cloneData = new EventMailData();
            cloneData.BMailSend = this._bMailSend;
            cloneData.StrMailTitle = this._strMailTitle;
            cloneData.StrMailHeader = this._strMailHeader;
            cloneData.StrMailFooter = this._strMailFooter;
            cloneData.IMailDetailDataIndex1 = this._iMailDetailDataIndex1;
            cloneData.IMailDetailDataIndex2 = this._iMailDetailDataIndex2;
            cloneData.IMailDetailDataIndex3 = this._iMailDetailDataIndex3;
            cloneData.BTag = this._bTag;
            // This expects the source array to be non-null, because reading Length on a null array
            // throws NullReferenceException. The clone's array has the same length as the source,
            // whatever that length is.
            cloneData.MailContentDetailDataArray = new MailContentDetailData[this._mailContentDetailDataArray.Length];
            for (int i = 0; i < this._mailContentDetailDataArray.Length; i++)
            {
                // Null slots stay null in the copy, and other slots get their element's own Clone
                // result, cast back to MailContentDetailData.
                if (this._mailContentDetailDataArray[i] != null)
                {
                    cloneData.MailContentDetailDataArray[i] = (MailContentDetailData)this._mailContentDetailDataArray[i].Clone();
                }
                else
                {
                    cloneData.MailContentDetailDataArray[i] = null;
                }
            }

            return cloneData;
        }
		#endregion
    }
}
