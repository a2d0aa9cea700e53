/*
 * Holds one assertion record and renders it as a single comma-separated line through StrText. The
 * record has a sequence number, where it was raised (class, function and processing step), its
 * message and a date string. The public constructor fills in the location and the message but
 * leaves the number at 0 and the date empty, so callers set IAssertNo and StrDate later through
 * their setters. Clone builds a copy through the private parameterless constructor and copies
 * every field. Strings are immutable, so sharing them leaves the copy independent.
 */
using System;
using System.Linq;
using System.Text;


namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// アサート情報を表すクラスです。
    /// </summary>
    [Serializable]
    public class AssertInfo : ICloneable
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 4357;

        #region メンバ変数の宣言

        /// <summary>
        /// アサートNo
        /// </summary>
        private int _iAssertNo;

        /// <summary>
        /// クラス名
        /// </summary>
        private string _strClassName;

        /// <summary>
        /// 関数名
        /// </summary>
        private string _strFunctionName;

        /// <summary>
        /// 関数処理名
        /// </summary>
        private string _strFunctionProcessName;

        /// <summary>
        /// アサートメッセージ
        /// </summary>
        private string _strAssertMessage;

        /// <summary>
        /// 日時
        /// </summary>
        private string _strDate;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AssertInfo()
        {
            // Private, so only code in this class can call it, here Clone. Every string starts as
            // empty text rather than null and is overwritten afterwards.
            _iAssertNo = 0;
            _strClassName = "";
            _strFunctionName = "";
            _strFunctionProcessName = "";
            _strAssertMessage = "";
            _strDate = "";
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strClassName">発生箇所（クラス名）</param>
        /// <param name="strFunctionName">発生箇所（関数名）</param>
        /// <param name="strFunctionProcessName">発生箇所（関数処理名）</param>
        /// <param name="strAssertMessage">アサートメッセージ</param>
        public AssertInfo(string strClassName, string strFunctionName, string strFunctionProcessName, string strAssertMessage)
        {
            _iAssertNo = 0;
            // Arguments are stored as given, so a null argument stays null here and appears as an
            // empty field in StrText, because string.Format renders null as empty text.
            _strClassName = strClassName;
            _strFunctionName = strFunctionName;
            _strFunctionProcessName = strFunctionProcessName;
            _strAssertMessage = strAssertMessage;
            _strDate = "";
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// アサートNo
        /// </summary>
        public int IAssertNo
        {
            get
            {
                return _iAssertNo;
            }
            set
            {
                _iAssertNo = value;
            }
        }

        /// <summary>
        /// クラス名
        /// </summary>
        public string StrClassName
        {
            get
            {
                return _strClassName;
            }
            set
            {
                _strClassName = value;
            }
        }

        /// <summary>
        /// 関数名
        /// </summary>
        public string StrFunctionName
        {
            get
            {
                return _strFunctionName;
            }
            set
            {
                _strFunctionName = value;
            }
        }

        /// <summary>
        /// 関数処理名
        /// </summary>
        public string StrFunctionProcessName
        {
            get
            {
                return _strFunctionProcessName;
            }
            set
            {
                _strFunctionProcessName = value;
            }
        }

        /// <summary>
        /// アサートメッセージ
        /// </summary>
        public string StrAssertMessage
        {
            get
            {
                return _strAssertMessage;
            }
            set
            {
                _strAssertMessage = value;
            }
        }

        /// <summary>
        /// 日時
        /// </summary>
        public string StrDate
        {
            get
            {
                return _strDate;
            }
            set
            {
                _strDate = value;
            }
        }

        /// <summary>
        /// 文字列
        /// </summary>
        public string StrText
        {
            get
            {
                // Appends the number first, then each text field after a comma, in a fixed order.
                // For example, number 42, class A, function F, step P, message M and an empty date
                // give 00042,A,F,P,M, with a trailing comma for the empty date. Field text is
                // appended as is, without quoting.
                StringBuilder sbText = new StringBuilder();

                //アサートNo
                sbText.Append(string.Format("{0:d5}", _iAssertNo));

                //クラス名
                sbText.Append(string.Format(",{0}", _strClassName));

                //関数名
                sbText.Append(string.Format(",{0}", _strFunctionName));

                //関数処理名
                sbText.Append(string.Format(",{0}", _strFunctionProcessName));

                //アサートメッセージ
                sbText.Append(string.Format(",{0}", _strAssertMessage));

                //日時
                sbText.Append(string.Format(",{0}", _strDate));

                return sbText.ToString();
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
            // The object initializer runs the private constructor first, then each setter
            // overwrites that default with this instance's value.
            return new AssertInfo()
            {
                IAssertNo = this._iAssertNo,
                StrClassName = this._strClassName,
                StrFunctionName = this._strFunctionName,
                StrFunctionProcessName = this._strFunctionProcessName,
                StrAssertMessage = this._strAssertMessage,
                StrDate = this._strDate,
            };
        }

        #endregion
    }
}
