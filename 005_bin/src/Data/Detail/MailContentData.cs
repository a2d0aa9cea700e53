/*
 * Holds mail text settings: content kind, tag flag, subject, body and a layout array. The
 * constructor fills every array slot with a fresh entry. The summary property turns the kind and
 * subject into display text from resources. Clone rebuilds the array slot by slot through each
 * entry's own Clone.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// メール送信-メール本文編集情報クラスです。
    /// </summary>
    [Serializable]
    public class MailContentData : ICloneable
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 4438;

        #region メンバ変数の宣言

        /// <summary>本文種別</summary>
        private MailContentType _mailContentType;

        /// <summary>付加タグ使用有無</summary>
        private bool _bTag;

        /// <summary>件名</summary>
        private string _strTitle;

        /// <summary>本文</summary>
        private string _strBody;

        /// <summary>個別メールレイアウト情報</summary>
        private MailContentDetailData[] _mailContentDetailDataArray;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MailContentData()
        {
            // Defaults are simple content, no tags, and an empty subject and body rather than
            // null.
            _mailContentType = MailContentType.Simple;
            _bTag = false;
            _strTitle = "";
            _strBody = "";
            // The length comes from AppConst.MAIL_CONTENT_DETAIL_DATA_MAX and every slot gets its
            // own object, so a newly built instance has no null entries.
            _mailContentDetailDataArray = new MailContentDetailData[AppConst.MAIL_CONTENT_DETAIL_DATA_MAX];
            for (int i = 0; i < _mailContentDetailDataArray.Length; i++)
            {
                _mailContentDetailDataArray[i] = new MailContentDetailData();
            }
        }

        #region プロパティ

        /// <summary>本文種別の値を取得・設定します。</summary>
        public MailContentType MailContentType
        {
            get { return _mailContentType; }
            set { _mailContentType = value; }
        }

        /// <summary>付加タグ使用有無の値を取得・設定します。</summary>
        public bool BTag
        {
            get { return _bTag; }
            set { _bTag = value; }
        }

        /// <summary>件名の値を取得・設定します。</summary>
        public string StrTitle
        {
            get { return _strTitle; }
            set { _strTitle = value; }
        }

        /// <summary>本文の値を取得・設定します。</summary>
        public string StrBody
        {
            get { return _strBody; }
            set { _strBody = value; }
        }

        /// <summary>本文の概要（本文種別、詳細なら件名）を取得します。</summary>
        public string StrMailContentSummary
        {
            get
            {
                // Only the Detail kind includes the subject, inserted into the resource format;
                // Simple and any other value return the fixed simple text.
                if (_mailContentType == MailContentType.Detail)
                {
                    return string.Format(Resources.MailContentTypeDetailFormat, _strTitle);
                }
                return Resources.MailContentTypeSimpleText;
            }
        }

        /// <summary>個別メールレイアウト情報の値を取得・設定します。</summary>
        public MailContentDetailData[] MailContentDetailDataArray
        {
            get { return _mailContentDetailDataArray; }
            // The setter takes any array as is. Clone reads its Length, so it must not be null
            // when Clone runs.
            set { _mailContentDetailDataArray = value; }
        }

        #endregion

        #region ICloneable メンバ
        /// <summary>
        /// 現在のインスタンスを複製します。
        /// </summary>
        /// <returns>複製したインスタンスを返します。</returns>
        public object Clone()
        {
            // The new instance starts with defaults and a full default array; each value is then
            // overwritten, and the array is replaced below.
            MailContentData cloneData = new MailContentData();
            cloneData.MailContentType = this._mailContentType;
            cloneData.BTag = this._bTag;
            cloneData.StrTitle = this._strTitle;
            cloneData.StrBody = this._strBody;
            // The copy matches this instance's array length, which after the setter need not equal
            // the constructor's constant.
            cloneData.MailContentDetailDataArray = new MailContentDetailData[this._mailContentDetailDataArray.Length];
            for (int i = 0; i < this._mailContentDetailDataArray.Length; i++)
            {
                if (this._mailContentDetailDataArray[i] != null)
                {
                    cloneData.MailContentDetailDataArray[i] = (MailContentDetailData)this._mailContentDetailDataArray[i].Clone();
                }
                else
                {
                    // A null slot stays null in the copy instead of receiving a default entry.
                    cloneData.MailContentDetailDataArray[i] = null;
                }
            }

            return cloneData;
        }
        #endregion
    }
}
