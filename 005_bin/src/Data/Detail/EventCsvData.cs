/*
 * Holds three flags, two strings and a CsvHeaderData object behind plain properties. The
 * constructor sets defaults, and Clone returns a copy in which the header object is cloned rather
 * than shared.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    [Serializable]
    public class EventCsvData : ICloneable
    {
        private const UInt16 CLASS_CODE = 0x1128;

		private bool    _bDateFormat;
		private String  _strDateTitle;
		private String  _strDateFormat;
		private bool    _bDataTypeOutput;
		private bool    _bDataHeaderOutput;
		private CsvHeaderData _csvHeaderData;

		public EventCsvData()
		{
			// By default the date flag is off, the title is "TIME", the format takes the pattern
			// below, and both output flags are on.
			_bDateFormat    = false;
			_strDateTitle   = "TIME";
			_strDateFormat  = "YYYY/MM/DD hh:mm:ss.s";
			_bDataTypeOutput = true;
			_bDataHeaderOutput = true;
			// Each new instance gets its own header object, so CsvHeaderData is non-null until a
			// caller assigns null.
			_csvHeaderData  = new CsvHeaderData();
		}

		#region property

		public bool BDateFormat 
		{
			get { return _bDateFormat; }
			set { _bDateFormat = value; }
		}

		public String StrDateTitle
		{
			get { return _strDateTitle; }
			set { _strDateTitle = value; }
		}

		public String StrDateFormat
		{
			get { return _strDateFormat; }
			set { _strDateFormat = value; }
		}

		public bool BDataTypeOutput
		{
			get { return _bDataTypeOutput; }
			set { _bDataTypeOutput = value; }
		}

		public bool BDataHeaderOutput
		{
			get { return _bDataHeaderOutput; }
			set { _bDataHeaderOutput = value; }
		}

		public CsvHeaderData CsvHeaderData 
		{
			get { return _csvHeaderData; }
			set { _csvHeaderData = value; }
		}

		#endregion

		#region ICloneable メンバ

		public Object Clone()
		{
            EventCsvData ecd = new EventCsvData();

			// Booleans are copied by value and strings are immutable, so sharing the string
			// references still leaves the copy independent.
			ecd.BDateFormat = this._bDateFormat;
			ecd.StrDateTitle = this._strDateTitle;
			ecd.StrDateFormat = this._strDateFormat;
			ecd.BDataTypeOutput = this._bDataTypeOutput;
			ecd.BDataHeaderOutput = this._bDataHeaderOutput;
			// A null header stays null in the copy instead of being cloned.
			if (this._csvHeaderData != null) {
				ecd.CsvHeaderData = (CsvHeaderData)this._csvHeaderData.Clone();
			} else {
				ecd.CsvHeaderData = null;
			}
			return ecd;
		}

		#endregion
	}
}
