/*
 * Holds one logging transfer setting: whether data goes out by FTP and by mail, up to three
 * selected entries for each, and the mail content, and it builds short summary text for both. Each
 * index field uses -1 for an empty slot, and the constructor sets every slot to -1 and both flags
 * to false. StrFtpSummary and StrMailSummary read these fields, skip -1 and repeated entries, and
 * format the rest as a numbered list through resource strings. Clone makes a separate copy and
 * clones the mail content instead of sharing it.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System.Collections.Generic;
using System.Text;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    [Serializable]
    public class LoggingTransferData : ICloneable
    {
        private const UInt16 CLASS_CODE = 0x1123;

        #region フィールド
        // logging.ini内のメール送信設定
        private MailContentData _mailContentData;
        
        //logging.ini内のFTP転送設定
        private bool _bFtpTransfer;
        /// <summary>
        /// The three FTP slots each hold a zero-based entry number, or -1 when unused. The same
        /// entry may sit in more than one slot, and StrFtpSummary then shows it once.
        /// </summary>
        private int _iFtpDataIndex1;
        private int _iFtpDataIndex2;
        private int _iFtpDataIndex3;
        
        //logging.ini内のメール送信設定
        private bool _bMailSend;
        /// <summary>
        /// The three mail slots follow the same rules as the FTP slots: a zero-based entry number
        /// or -1, with repeats shown once by StrMailSummary.
        /// </summary>
        private int _iMailDetailDataIndex1;
        private int _iMailDetailDataIndex2;
        private int _iMailDetailDataIndex3;
        
        #endregion
        #region プロパティ
        public MailContentData MailContentData
        {
            get{ 
                return _mailContentData;
            }
            set{
                _mailContentData = value;
            }
        }

        public bool BFtpTransfer
        {
            get{
                return _bFtpTransfer;
            }
            set{
                _bFtpTransfer = value;
            }
        }
        public int IFtpDataIndex1
        {
            get{
                return _iFtpDataIndex1;
            }
            set{
                _iFtpDataIndex1 = value;
            }
        }
        public int IFtpDataIndex2
        {
            get{
                return _iFtpDataIndex2;
            }
            set{
                _iFtpDataIndex2 = value;
            }
        }
        public int IFtpDataIndex3
        {
            get{
                return _iFtpDataIndex3;
            }
            set{
                _iFtpDataIndex3 = value;
            }
        }
        public bool BMailSend
        {
            get{
                return _bMailSend;
            }
            set{
                _bMailSend = value;
            }
        
        }
        
        public int IMailDetailDataIndex1
        {
            get{
                return _iMailDetailDataIndex1;
            }
            set{
                _iMailDetailDataIndex1 = value;
            }
        }
        public int IMailDetailDataIndex2
        {
            get{
                return _iMailDetailDataIndex2;
            }
            set{
                _iMailDetailDataIndex2 = value;
            }
        }
        public int IMailDetailDataIndex3
        {
            get{
                return _iMailDetailDataIndex3;
            }
            set{
                _iMailDetailDataIndex3 = value;
            }
        }

        /// <summary>
        /// Returns the none text when FTP is off or no slot is set. Otherwise it lists the distinct
        /// entries in slot order, one-based, at least two digits and comma separated, inside
        /// FtpSummaryNoFormat. For example, slots 0, 2, 0 give "01,03".
        /// </summary>
        public string StrFtpSummary
        {
            get{
                //FTP未チェックの場合
                if (!this._bFtpTransfer)
                {
                    return Resources.FtpSummaryNoneText;
                }

                List<int> indexList = new List<int>();


                // A slot value is added only if it is not -1 and not already in the list, so slot
                // order is kept and duplicates are dropped.
                if (this._iFtpDataIndex1 != -1 && !indexList.Contains(_iFtpDataIndex1))
                {
                    indexList.Add(_iFtpDataIndex1);
                }
                if (this._iFtpDataIndex2 != -1 && !indexList.Contains(_iFtpDataIndex2))
                {
                    indexList.Add(_iFtpDataIndex2);
                }
                if (this._iFtpDataIndex3 != -1 && !indexList.Contains(_iFtpDataIndex3))
                {
                    indexList.Add(_iFtpDataIndex3);
                }

                StringBuilder sb = new StringBuilder();
                foreach (int key in indexList)
                {
                    //先頭以外は","区切りで表示
                    if (!string.IsNullOrEmpty(sb.ToString()))
                    {
                        // Each appended number has at least two characters, so the builder is
                        // empty only before the first number, and the comma goes before every
                        // later one.
                        sb.Append(",");
                    }

                    //数値のままだとなんのFTPか判別しづらいので番号は+1する
                    sb.Append(string.Format("{0:d2}", key + 1));
                }

                //どこにもチェックがなかった場合
                if (string.IsNullOrEmpty(sb.ToString()))
                {
                    // Reached when FTP is on but all three slots are -1, so the empty list
                    // produced no text.
                    return Resources.FtpSummaryNoneText;
                }

                return string.Format(Resources.FtpSummaryNoFormat, sb.ToString());
            }
        }

        /// <summary>
        /// Works like StrFtpSummary, but over the mail flag, the three mail slots and the mail
        /// resource texts. For example, slots -1, 4, 4 give "05".
        /// </summary>
        public string StrMailSummary
        {
            get{
                
                //Mail未チェックの場合
                if (!this._bMailSend)
                {
                    return Resources.MailSummaryNoneText;
                }

                List<int> indexList = new List<int>();


                if (this._iMailDetailDataIndex1 != -1 && !indexList.Contains(_iMailDetailDataIndex1))
                {
                    indexList.Add(_iMailDetailDataIndex1);
                }
                if (this._iMailDetailDataIndex2 != -1 && !indexList.Contains(_iMailDetailDataIndex2))
                {
                    indexList.Add(_iMailDetailDataIndex2);
                }
                if (this._iMailDetailDataIndex3 != -1 && !indexList.Contains(_iMailDetailDataIndex3))
                {
                    indexList.Add(_iMailDetailDataIndex3);
                }

                StringBuilder sb = new StringBuilder();
                foreach (int key in indexList)
                {
                    //先頭以外は","区切りで表示
                    if (!string.IsNullOrEmpty(sb.ToString()))
                    {
                        sb.Append(",");
                    }

                    //数値のままだとなんのメールか判別しづらいので番号は+1する
                    sb.Append(string.Format("{0:d2}", key + 1));
                }
                
                //どこにもチェックがなかった場合
                if (string.IsNullOrEmpty(sb.ToString()))
                {
                    return Resources.MailSummaryNoneText;
                }
                
                return string.Format(Resources.MailSummaryNoFormat, sb.ToString());
            }
        }

        #endregion
        #region 新規メソッド
        #region コンストラクタ
        /// <summary>
        /// Starts with a fresh mail content object, both transfers off and every slot at -1, so
        /// both summaries return their none text until callers set the fields.
        /// </summary>
        public LoggingTransferData()
        {
            this._mailContentData = new MailContentData();
            
            //1行目
            this._bFtpTransfer = false;
            this._iFtpDataIndex1 = -1;
            this._iFtpDataIndex2 = -1;
            this._iFtpDataIndex3 = -1;
            
            //2行目
            this._bMailSend = false;
            this._iMailDetailDataIndex1 = -1;
            this._iMailDetailDataIndex2 = -1;
            this._iMailDetailDataIndex3 = -1;
            
        }
        #endregion
        #endregion
        #region ICloneメンバー

        /// <summary>
        /// Builds a new instance and then overwrites every field. The mail content is copied
        /// through its own Clone, and a null mail content stays null in the copy rather than
        /// keeping the constructor's default object.
        /// </summary>
        public object Clone()
        {
            LoggingTransferData loggingTransferData = new LoggingTransferData();

            //mail内容
            if (this._mailContentData != null)
            {
                loggingTransferData.MailContentData = (MailContentData)this._mailContentData.Clone();
            }
            else
            {
                loggingTransferData.MailContentData = null;
            }
            

            loggingTransferData.BFtpTransfer = this._bFtpTransfer;
            loggingTransferData.IFtpDataIndex1 = this._iFtpDataIndex1;
            loggingTransferData.IFtpDataIndex2 = this._iFtpDataIndex2;
            loggingTransferData.IFtpDataIndex3 = this._iFtpDataIndex3;
            
            loggingTransferData.BMailSend = this._bMailSend;
            loggingTransferData.IMailDetailDataIndex1 = this._iMailDetailDataIndex1;
            loggingTransferData.IMailDetailDataIndex2 = this._iMailDetailDataIndex2;
            loggingTransferData.IMailDetailDataIndex3 = this._iMailDetailDataIndex3;

            return loggingTransferData;
        }

        #endregion
    }
}
