/*
 * Holds the save settings for a report file: the base file name, whether a sheet name, date or
 * time is appended, a split file count, what to do when a file exceeds its size, and a nested
 * file-name detail object. Clone copies the value fields and deep-copies the nested object,
 * keeping it null when the source's is null.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	[Serializable]
	public class ReportSaveData : ICloneable
	{
		private const UInt16 CLASS_CODE = 0x1131;

		/// <summary>Excelファイル名</summary>
		private string _strFileName;

		/// <summary>Excelファイル名にシート名を付与しするか</summary>
		private bool _bFileAddName;

		/// <summary>Excelファイル名に年月日を付与するか</summary>
		private bool _bFileAddDate;

		/// <summary>Excelファイル名に時分秒を付与するか</summary>
		private bool _bFileAddTime;

		/// <summary>ファイルを分割する時のファイル分割数 (1～99)</summary>
		private int _iFileCount;

		/// <summary>ファイル分割を指定した場合の、ファイル容量超えの処理</summary>
		private FileExcessType _fileExcessType;

		/// <summary>ファイルの保存先詳細 データ</summary>
		private SaveFileNameData _saveFileNameData;

		///***************************************************************************
		/// ConstractorByN Summary		:	コンストラクタ
		/// </summary>
		///***************************************************************************
		public ReportSaveData()
		{
			//------------------------
			// 変数初期化
			//------------------------
			_strFileName = "";
			_bFileAddName = false;
			_bFileAddDate = false;
			_bFileAddTime = false;
			// The count starts at 1, the low end of the 1 to 99 range in the field's summary; the
			// setter itself enforces no range.
			_iFileCount = 1;
			_fileExcessType = FileExcessType.Overwrite;
			//↓Ver.1.14.0更改(仕様変更)
			_saveFileNameData = new SaveFileNameData();
			//↑ここまで
		}
		/// <summary>
		/// _strFileName
		/// </summary>
		public string StrFileName
		{
			get { return _strFileName; }
			set { _strFileName = value; }
		}
		/// <summary>
		/// _bFileAddName
		/// </summary>
		public bool BFileAddName
		{
			get { return _bFileAddName; }
			set { _bFileAddName = value; }
		}
		/// <summary>
		/// _bFileAddDate
		/// </summary>
		public bool BFileAddDate
		{
			get { return _bFileAddDate; }
			set { _bFileAddDate = value; }
		}
		/// <summary>
		/// _bFileAddTime
		/// </summary>
		public bool BFileAddTime
		{
			get { return _bFileAddTime; }
			set { _bFileAddTime = value; }
		}
		/// <summary>
		/// _iFileCount
		/// </summary>
		public int IFileCount
		{
			get { return _iFileCount; }
			set { _iFileCount = value; }
		}
		/// <summary>
		/// _fileExcessType
		/// </summary>
		public FileExcessType FileExcessType
		{
			get { return _fileExcessType; }
			set { _fileExcessType = value; }
		}
		/// <summary>
		/// _saveFileNameData
		/// </summary>
		public SaveFileNameData SaveFileNameData
		{
			get { return _saveFileNameData; }
			set { _saveFileNameData = value; }
		}

		///***************************************************************************
		/// <summary>クローン作成</summary>
		/// <returns>
		/// InlineでClone化するとFormとの連結が悪くなるため、自力でFor分を作成する
		/// </returns>
		///***************************************************************************
		public object Clone()
		{
			//クローン作成
			ReportSaveData wkreportsavedata = new ReportSaveData();

			// Strings are immutable in .NET, so sharing the reference still leaves the copy
			// independent.
			wkreportsavedata.StrFileName = _strFileName;
			wkreportsavedata.BFileAddName = _bFileAddName;
			wkreportsavedata.BFileAddDate = _bFileAddDate;
			wkreportsavedata.BFileAddTime = _bFileAddTime;
			wkreportsavedata.IFileCount = _iFileCount;
			wkreportsavedata.FileExcessType = _fileExcessType;

			// save file name data
			if (_saveFileNameData != null)
			{
				// The nested detail object is cloned rather than shared, so editing the copy's
				// detail entries leaves the source unchanged; the direct cast throws if its Clone
				// returns another type.
				wkreportsavedata.SaveFileNameData = (SaveFileNameData)_saveFileNameData.Clone();
			}
			else
			{
				// Unlike the constructor, which always creates a detail object, the clone
				// explicitly takes null here so it matches a source whose detail was cleared.
				wkreportsavedata.SaveFileNameData = null;
			}

			return wkreportsavedata;
		}
	}
}
