/*
 * Describes how a saved Excel file is named: two detail entries, a name type, flags for adding a
 * sheet name, date and time, a date format string and a date type. The constructor fills both
 * detail slots with fresh objects instead of leaving them null. Clone rebuilds the detail array
 * entry by entry and copies the other fields.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	[Serializable]
	public class SaveFileNameData : ICloneable
	{
		private const UInt16 CLASS_CODE = 0x1153;

		/// <summary>Excelファイル名</summary>
		private SaveFileNameDetailData[] _saveFileNameDetailDataArray;

		// ↓↓↓↓↓仕様変更（Ver.1.14）↓↓↓↓↓

		/// <summary>Excelファイル名タイプ</summary>
		private SaveFileNameType _saveFileNameType;

		/// <summary>Excelファイル名にシート名を付与しするか</summary>
		private bool _bAddName;

		/// <summary>Excelファイル名に年月日を付与するか</summary>
		private bool _bAddDate;

		/// <summary>Excelファイル名に時分秒を付与するか</summary>
		private bool _bAddTime;

		/// <summary>Excelファイル名年月日フォーマット</summary>
		private string _strSaveFileNameFormat;

		/// <summary>Excelファイル名年月日指定タイプ</summary>
		private SaveFileNameDateType _saveFileNameDateType;

		///***************************************************************************
		/// ConstractorByN Summary		:	コンストラクタ
		/// </summary>
		///***************************************************************************
		public SaveFileNameData()
		{
			//------------------------
			// 変数初期化
			//------------------------
			this.SaveFileNameDetailDataArray = new SaveFileNameDetailData[2];

			// Each of the two slots gets its own default detail object, so
			// SaveFileNameDetailDataArray[0] and [1] are usable immediately after construction.
			for (int i = 0; i < this.SaveFileNameDetailDataArray.Length; i++)
			{
				this.SaveFileNameDetailDataArray[i] = new SaveFileNameDetailData();
			}

			this._saveFileNameType  = SaveFileNameType.Simple;
			this._bAddName = false;
			this._bAddDate = false;
			this._bAddTime = false;
			// Default date format text; it is kept as a plain string and Clone copies it
			// unchanged.
			this._strSaveFileNameFormat = "YYYYMMDD_ddd_hhmmss";
			this._saveFileNameDateType = SaveFileNameDateType.Condition;
		}

		/// <summary>
		/// _saveFileNameDetailDataArray
		/// </summary>
		public SaveFileNameDetailData[] SaveFileNameDetailDataArray
		{
			get { return _saveFileNameDetailDataArray; }
			set { _saveFileNameDetailDataArray = value; }
		}

		public SaveFileNameType SaveFileNameType
		{
			get { return _saveFileNameType; }
			set { _saveFileNameType = value; }
		}

		/// <summary>
		/// _bAddName
		/// </summary>
		public bool BAddName
		{
			get { return _bAddName; }
			set { _bAddName = value; }
		}
		/// <summary>
		/// _bAddDate
		/// </summary>
		public bool BAddDate
		{
			get { return _bAddDate; }
			set { _bAddDate = value; }
		}
		/// <summary>
		/// _bAddTime
		/// </summary>
		public bool BAddTime
		{
			get { return _bAddTime; }
			set { _bAddTime = value; }
		}

		/// <summary>
		/// _strSaveFileNameFormat
		/// </summary>
		public string StrSaveFileNameFormat
		{
			get { return _strSaveFileNameFormat; }
			set { _strSaveFileNameFormat = value; }
		}

		public SaveFileNameDateType SaveFileNameDateType
		{
			get { return _saveFileNameDateType; }
			set { _saveFileNameDateType = value; }
		}

		// ↑↑↑↑↑仕様変更（Ver.1.14）↑↑↑↑↑

		///***************************************************************************
		/// <summary>クローン作成</summary>
		/// <returns>
		/// InlineでClone化するとFormとの連結が悪くなるため、自力でFor分を作成する
		/// </returns>
		///***************************************************************************
		public object Clone()
		{
			//クローン作成
			SaveFileNameData wkSaveFileNameData = new SaveFileNameData();

			// The constructor call above already made two detail objects; they are discarded here
			// and replaced by clones of the source entries.
			wkSaveFileNameData.SaveFileNameDetailDataArray =
				new SaveFileNameDetailData[this._saveFileNameDetailDataArray.Length];

			// The loop runs to the source's length, so an array of 1 or 3 entries is copied at
			// that size; a null source array would throw on Length.
			for (int i = 0; i < this._saveFileNameDetailDataArray.Length; i++)
			{
				if (this._saveFileNameDetailDataArray[i] != null)
				{
					wkSaveFileNameData.SaveFileNameDetailDataArray[i] =
						(SaveFileNameDetailData)this._saveFileNameDetailDataArray[i].Clone();
				}
				else
				{
					// A null source entry stays null in the copy, even though a freshly
					// constructed object has both slots non-null.
					wkSaveFileNameData.SaveFileNameDetailDataArray[i] = null;
				}
			}

			// The remaining fields are enums, bools and an immutable string, so assignment gives
			// an independent copy.
			wkSaveFileNameData.SaveFileNameType = this._saveFileNameType;
			wkSaveFileNameData.BAddName = this._bAddName;
			wkSaveFileNameData.BAddDate = this._bAddDate;
			wkSaveFileNameData.BAddTime = this._bAddTime;
			wkSaveFileNameData.StrSaveFileNameFormat = this._strSaveFileNameFormat;
			wkSaveFileNameData.SaveFileNameDateType = this._saveFileNameDateType;

			return wkSaveFileNameData;
		}
	}
}
