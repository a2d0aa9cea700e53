/*
 * Holds report-linked transfer settings: an FTP transfer flag with three file index slots, a mail
 * send flag with three mail body index slots, and mail content data. Every index slot starts at
 * -1. StrFtpSummary and StrMailSummary turn a flag and its three slots into display text in the
 * same way. They give the none text when the flag is off; otherwise they list the distinct set
 * indexes in slot order, 1-based, with at least two digits, joined by commas. Clone copies the
 * flags and indexes and deep-copies the mail content data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// レポート出力連動（転送）情報を表すクラスです。
    /// </summary>
    [Serializable]
    public class ReportTransferData : ICloneable
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 4402;

        #region メンバ変数の宣言

        /// <summary>
        /// [ファイル転送]ファイル転送
        /// </summary>
        private bool _bFtpTransfer;

        /// <summary>
        /// [ファイル転送]ファイル1
        /// </summary>
        private int _iFtpDataIndex1;

        /// <summary>
        /// [ファイル転送]ファイル2
        /// </summary>
        private int _iFtpDataIndex2;

        /// <summary>
        /// [ファイル転送]ファイル3
        /// </summary>
        private int _iFtpDataIndex3;

        /// <summary>
        /// [メールの送信]メールの送信
        /// </summary>
        private bool _bMailSend;

        /// <summary>
        /// [メールの送信]メール本文1
        /// </summary>
        private int _iMailDetailDataIndex1;

        /// <summary>
        /// [メールの送信]メール本文2
        /// </summary>
        private int _iMailDetailDataIndex2;

        /// <summary>
        /// [メールの送信]メール本文3
        /// </summary>
        private int _iMailDetailDataIndex3;

        /// <summary>
        /// [メール本文の指定]データ
        /// </summary>
        private MailContentData _mailContentData;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReportTransferData()
        {
            // Both flags start off and all six slots start at -1, so a new instance's summaries
            // show the none texts. MailContentData starts as a new default object.
            _bFtpTransfer = false;
            _iFtpDataIndex1 = -1;
            _iFtpDataIndex2 = -1;
            _iFtpDataIndex3 = -1;
            _bMailSend = false;
            _iMailDetailDataIndex1 = -1;
            _iMailDetailDataIndex2 = -1;
            _iMailDetailDataIndex3 = -1;
            _mailContentData = new MailContentData();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// [ファイル転送]ファイル転送
        /// </summary>
        public bool BFtpTransfer
        {
            get
            {
                return _bFtpTransfer;
            }
            set
            {
                _bFtpTransfer = value;
            }
        }

        /// <summary>
        /// [ファイル転送]ファイル1
        /// </summary>
        public int IFtpDataIndex1
        {
            get
            {
                return _iFtpDataIndex1;
            }
            set
            {
                _iFtpDataIndex1 = value;
            }
        }

        /// <summary>
        /// [ファイル転送]ファイル2
        /// </summary>
        public int IFtpDataIndex2
        {
            get
            {
                return _iFtpDataIndex2;
            }
            set
            {
                _iFtpDataIndex2 = value;
            }
        }

        /// <summary>
        /// [ファイル転送]ファイル3
        /// </summary>
        public int IFtpDataIndex3
        {
            get
            {
                return _iFtpDataIndex3;
            }
            set
            {
                _iFtpDataIndex3 = value;
            }
        }

        /// <summary>
        /// [メール本文の指定]データ
        /// </summary>
        public MailContentData MailContentData
        {
            get
            {
                return _mailContentData;
            }
            set
            {
                _mailContentData = value;
            }
        }

        /// <summary>
        /// [メールの送信]メールの送信
        /// </summary>
        public bool BMailSend
        {
            get
            {
                return _bMailSend;
            }
            set
            {
                _bMailSend = value;
            }
        }

        /// <summary>
        /// [メールの送信]メール本文1
        /// </summary>
        public int IMailDetailDataIndex1
        {
            get
            {
                return _iMailDetailDataIndex1;
            }
            set
            {
                _iMailDetailDataIndex1 = value;
            }
        }

        /// <summary>
        /// [メールの送信]メール本文2
        /// </summary>
        public int IMailDetailDataIndex2
        {
            get
            {
                return _iMailDetailDataIndex2;
            }
            set
            {
                _iMailDetailDataIndex2 = value;
            }
        }

        /// <summary>
        /// [メールの送信]メール本文3
        /// </summary>
        public int IMailDetailDataIndex3
        {
            get
            {
                return _iMailDetailDataIndex3;
            }
            set
            {
                _iMailDetailDataIndex3 = value;
            }
        }

        /// <summary>
        /// FTPの転送概要
        /// </summary>
        public string StrFtpSummary
        {
            get
            {
                // With FTP off the index slots are ignored entirely, even if some are set.
                if (!_bFtpTransfer)
                {
                    return Properties.Resources.FtpSummaryNoneText;
                }

                // Collects the slots in order 1, 2, 3, skipping -1 and any index already
                // collected, so a duplicate is listed once.
                List<int> lstIndex = new List<int>();

                if (_iFtpDataIndex1 != -1 && !lstIndex.Contains(_iFtpDataIndex1))
                {
                    lstIndex.Add(_iFtpDataIndex1);
                }

                if (_iFtpDataIndex2 != -1 && !lstIndex.Contains(_iFtpDataIndex2))
                {
                    lstIndex.Add(_iFtpDataIndex2);
                }

                if (_iFtpDataIndex3 != -1 && !lstIndex.Contains(_iFtpDataIndex3))
                {
                    lstIndex.Add(_iFtpDataIndex3);
                }

                StringBuilder sbIndex = new StringBuilder();
                foreach (int index in lstIndex)
                {
                    if (!string.IsNullOrEmpty(sbIndex.ToString()))
                    {
                        sbIndex.Append(",");
                    }

                    // Indexes are zero-based, so one is added and the result is padded to at least
                    // two digits: index 0 shows as 01, 9 as 10 and 99 as 100.
                    sbIndex.Append(string.Format("{0:d2}", index + 1));
                }

                // If all three slots are -1 the builder stays empty, and that also gives the none
                // text even though FTP is on.
                if (string.IsNullOrEmpty(sbIndex.ToString()))
                {
                    return Properties.Resources.FtpSummaryNoneText;
                }
                else
                {
                    // For example, slots 0, 4 and 0 collect to [0, 4] and appear as 01,05 inside
                    // FtpSummaryNoFormat.
                    return string.Format(Properties.Resources.FtpSummaryNoFormat, sbIndex.ToString());
                }
            }
        }

        /// <summary>
        /// メール送信設定概要（ファイル転送）
        /// </summary>
        public string StrMailSummary
        {
            get
            {
                // Same steps as StrFtpSummary, applied to the mail flag and the mail body slots
                // with the mail resources.
                if (!_bMailSend)
                {
                    return Properties.Resources.MailSummaryNoneText;
                }

                List<int> lstIndex = new List<int>();

                if (_iMailDetailDataIndex1 != -1 && !lstIndex.Contains(_iMailDetailDataIndex1))
                {
                    lstIndex.Add(_iMailDetailDataIndex1);
                }

                if (_iMailDetailDataIndex2 != -1 && !lstIndex.Contains(_iMailDetailDataIndex2))
                {
                    lstIndex.Add(_iMailDetailDataIndex2);
                }

                if (_iMailDetailDataIndex3 != -1 && !lstIndex.Contains(_iMailDetailDataIndex3))
                {
                    lstIndex.Add(_iMailDetailDataIndex3);
                }

                StringBuilder sbIndex = new StringBuilder();
                foreach (int index in lstIndex)
                {
                    if (!string.IsNullOrEmpty(sbIndex.ToString()))
                    {
                        sbIndex.Append(",");
                    }

                    // For example, slots -1, 2 and 2 collect to [2] and show as 03.
                    sbIndex.Append(string.Format("{0:d2}", index + 1));
                }

                // If no slot is set the result is MailSummaryNoneText, even with mail sending on.
                if (string.IsNullOrEmpty(sbIndex.ToString()))
                {
                    return Properties.Resources.MailSummaryNoneText;
                }
                else
                {
                    return string.Format(Properties.Resources.MailSummaryNoFormat, sbIndex.ToString());
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 引数に指定されたオブジェクトのクローンを取得します。
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            ReportTransferData data = new ReportTransferData();

            // Flags and indexes are value types and are copied directly.
            data.BFtpTransfer = _bFtpTransfer;
            data.IFtpDataIndex1 = _iFtpDataIndex1;
            data.IFtpDataIndex2 = _iFtpDataIndex2;
            data.IFtpDataIndex3 = _iFtpDataIndex3;
            data.BMailSend = _bMailSend;
            data.IMailDetailDataIndex1 = _iMailDetailDataIndex1;
            data.IMailDetailDataIndex2 = _iMailDetailDataIndex2;
            data.IMailDetailDataIndex3 = _iMailDetailDataIndex3;

            // Mail content data is cloned through its own Clone, so edits to the copy do not reach
            // this instance. A null value stays null on the copy instead of the constructor's
            // default object.
            if (_mailContentData != null)
            {
                data.MailContentData = (MailContentData)_mailContentData.Clone();
            }
            else
            {
                data.MailContentData = null;
            }

            return (object)data;
        }

        #endregion
    }
}
