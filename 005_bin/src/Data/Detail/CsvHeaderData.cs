/*
 * Stores whether a CSV header is written and the two header lines, turns the on/off flag into
 * resource display text, and copies all three stored values into a new instance through Clone.
 */
using System;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// Class for storage of various comments corresponding to CSV format data save.
    /// </summary>
    [Serializable]
    public class CsvHeaderData : ICloneable
    {
        /// <summary>
        /// Class identification code.
        /// </summary>
        private const ushort CLASS_CODE = 4435;

        #region Settings Items
        /// <summary>
        /// Turning this off does not clear the two header strings, so they come back if it is
        /// turned on again.
        /// </summary>
        private bool _bCsvHeader;       //!< ヘッダ出力有無
        private string _strHeader1;     //!< ヘッダ文字列1行目
        private string _strHeader2;     //!< ヘッダ文字列2行目
        #endregion

        #region Attributes
        public bool BCsvHeader
        {
            get { return _bCsvHeader; }
            set { _bCsvHeader = value; }
        }
        public string StrHeader1
        {
            get { return _strHeader1; }
            set { _strHeader1 = value; }
        }
        public string StrHeader2
        {
            get { return _strHeader2; }
            set { _strHeader2 = value; }
        }

        /// <summary>
        /// Read-only text derived from the flag: true gives Resources.CsvHeaderTextOnText and false
        /// gives CsvHeaderTextOffText. It has no backing field of its own, so Clone does not need
        /// to copy it.
        /// </summary>
        public string StrCsvHeaderTypeText
        {
            get
            {
                if (_bCsvHeader)
                {
                    return Resources.CsvHeaderTextOnText;
                }
                return Resources.CsvHeaderTextOffText;
            }
        }
        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public CsvHeaderData()
        {
            _bCsvHeader = false;
            // The headers start as empty strings rather than null, so a new instance can be read
            // without null checks.
            _strHeader1 = "";
            _strHeader2 = "";
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Copy.
        /// </summary>
        /// <returns>Copy source instance.</returns>
        public object Clone()
        {
            // Clone assigns the three fields to a fresh instance and returns that new instance.
            // Strings are immutable, so sharing them does not link the copy to later edits of the
            // source.
            CsvHeaderData _cloneData = new CsvHeaderData();

            _cloneData.BCsvHeader = _bCsvHeader;
            _cloneData.StrHeader1 = _strHeader1;
            _cloneData.StrHeader2 = _strHeader2;

            return _cloneData;
        }
        #endregion

    }
}
