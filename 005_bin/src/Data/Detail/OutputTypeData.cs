/*
 * Holds the output data type settings for one item. These are how bits are written (with custom ON
 * and OFF strings), the number format and digit count for CSV output, the number type for binary
 * output, the saved file format, and zero padding with its width. The class only stores these
 * values; nothing here checks them against each other or limits their ranges. Clone copies every
 * field to a new instance.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// 出力データ型データクラス<br/>
	/// 出力方法と入力型に依存する出力データ型設定の組合せにより
	/// ビット切替設定、数値CSV出力の設定、
	/// 数値バイナリ出力の設定、収集ファイル形式を切替える。
	/// </summary>
	[Serializable()]
	public class OutputTypeData : ICloneable
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const UInt16 CLASS_CODE = 0x1139;
		/// <summary>
		/// ビット切替設定の属性
		/// </summary>
		private BitOutputType _bitOutputType;
		/// <summary>
		/// ONで固定化の属性
		/// </summary>
		private string _strOn;
		/// <summary>
		/// OFFで固定化の属性
		/// </summary>
		private string _strOff;
		/// <summary>
		/// 数値CSV出力の設定の属性
		/// </summary>
		private NumberCsvOutputType _numberCsvOutputType;
		/// <summary>
		/// N進数の桁数の属性
		/// </summary>
		private int _iDigit;
		/// <summary>
		/// 数値バイナリ出力の設定の属性
		/// </summary>
		private NumberBinaryOutputType _numberBinaryOutputType;
		/// <summary>
		/// 収集ファイル形式の属性
		/// </summary>
		private SaveFileOutputType _saveFileOutputType;
		/// <summary>
		/// 0パディングするの属性
		/// </summary>
		private bool _bZeroPadding;
		/// <summary>
		/// 0パディングの桁数の属性
		/// </summary>
		private int _iZeroPaddingDigit;

		/// <summary>
		/// 出力データ型データクラスのコンストラクタ
		/// </summary>
		public OutputTypeData()
		{
			// Defaults are default bit output, decimal CSV, integer binary and decimal file
			// format.
			this._bitOutputType = BitOutputType.Default;
			// The ON and OFF strings start empty rather than null.
			this._strOn = "";
			this._strOff = "";
			this._numberCsvOutputType = NumberCsvOutputType.Decimal;
			// Starts at 0 digits. IDigit accepts any int, since no bounds check is done here.
			this._iDigit = 0;
			this._numberBinaryOutputType = NumberBinaryOutputType.Int;
			this._saveFileOutputType = SaveFileOutputType.Decimal;
			this._bZeroPadding = false;
			// The padding width starts at 2 even though padding is off, so turning BZeroPadding on
			// without setting a width gives a width of 2.
			this._iZeroPaddingDigit = 2;
		}

		/// <summary>
		/// ビット切替設定の属性
		/// </summary>
		public BitOutputType BitOutputType
		{
			get
			{
				return this._bitOutputType;
			}
			set
			{
				this._bitOutputType = value;
			}
		}

		/// <summary>
		/// ONで固定化の属性
		/// </summary>
		public string StrOn
		{
			get
			{
				return this._strOn;
			}
			set
			{
				this._strOn = value;
			}
		}

		/// <summary>
		/// OFFで固定化の属性
		/// </summary>
		public string StrOff
		{
			get
			{
				return this._strOff;
			}
			set
			{
				this._strOff = value;
			}
		}

		/// <summary>
		/// 数値CSV出力の設定の属性
		/// </summary>
		public NumberCsvOutputType NumberCsvOutputType
		{
			get
			{
				return this._numberCsvOutputType;
			}
			set
			{
				this._numberCsvOutputType = value;
			}
		}

		/// <summary>
		/// N進数の桁数の属性
		/// </summary>
		public int IDigit
		{
			get
			{
				return this._iDigit;
			}
			set
			{
				this._iDigit = value;
			}
		}

		/// <summary>
		/// 数値バイナリ出力の設定の属性
		/// </summary>
		public NumberBinaryOutputType NumberBinaryOutputType
		{
			get
			{
				return this._numberBinaryOutputType;
			}
			set
			{
				this._numberBinaryOutputType = value;
			}
		}

		/// <summary>
		/// 収集ファイル形式の属性
		/// </summary>
		public SaveFileOutputType SaveFileOutputType
		{
			get
			{
				return this._saveFileOutputType;
			}
			set
			{
				this._saveFileOutputType = value;
			}
		}

		/// <summary>
		/// 0パディングするの属性
		/// </summary>
		public bool BZeroPadding
		{
			get
			{
				return this._bZeroPadding;
			}
			set
			{
				this._bZeroPadding = value;
			}
		}

		/// <summary>
		/// 0パディングの桁数の属性
		/// </summary>
		public int IZeroPaddingDigit
		{
			get
			{
				return this._iZeroPaddingDigit;
			}
			set
			{
				this._iZeroPaddingDigit = value;
			}
		}

		/// <summary>
		/// クローンを生成する
		/// </summary>
		/// <returns>自身のクローン</returns>
		public object Clone()
		{
			// All fields are enums, ints, bools or immutable strings, so overwriting a default
			// instance field by field gives an independent copy.
			OutputTypeData outputTypeData = new OutputTypeData();
			outputTypeData.BitOutputType = this._bitOutputType;
			outputTypeData.StrOn = this._strOn;
			outputTypeData.StrOff = this._strOff;
			outputTypeData.NumberCsvOutputType = this._numberCsvOutputType;
			outputTypeData.IDigit = this._iDigit;
			outputTypeData.NumberBinaryOutputType = this._numberBinaryOutputType;
			outputTypeData.SaveFileOutputType = this._saveFileOutputType;
			outputTypeData.BZeroPadding = this._bZeroPadding;
			outputTypeData.IZeroPaddingDigit = this._iZeroPaddingDigit;
			return outputTypeData;
		}
	}
}
