#region Using

using System;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;

#endregion

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// イベント保存設定データ
	/// </summary>
	[Serializable()]
	public class EventSaveData : ICloneable
	{
		#region private

		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x1122;

		/// <summary>
		/// ファイル名 親コメント
		/// </summary>
		private string _strFileName;

		/// <summary>
		/// 行データ管理種別（行） 親コメント
		/// </summary>
		private bool _bFileChangeLine;

		/// <summary>
		/// 行データ管理種別（ファイルサイズ） 親コメント
		/// </summary>
		private bool _bFileChangeFileSize;

		/// <summary>
		/// 行データ管理種別（条件） 親コメント
		/// </summary>
		private bool _bFileChangeCondition;

		/// <summary>
		/// 行制限（行） 親コメント
		/// </summary>
		private int _iLineSize;

		/// <summary>
		/// 行制限（ファイルサイズ） 親コメント
		/// </summary>
		private int _iFileSize;

		/// <summary>
		/// 行制限（条件） 親コメント
		/// </summary>
		private TriggerConditionCompareData _simpleConditionData;

		/// <summary>
		/// ファイル名設定（ファイル名） 親コメント
		/// </summary>
		private bool _bFileAddName;

		/// <summary>
		/// ファイル名設定（日付） 親コメント
		/// </summary>
		private bool _bFileAddDate;

		/// <summary>
		/// ファイル名設定（時刻） 親コメント
		/// </summary>
		private bool _bFileAddTime;

		/// <summary>
		/// ファイル制御（ファイル数） 親コメント
		/// </summary>
		private int _iFileCount;

		/// <summary>
		/// ファイル制御（上限超え） 親コメント
		/// </summary>
		private FileExcessType _fileExcessType;

		/// <summary>
		/// 複合トリガ 親コメント
		/// </summary>
		private bool _bComplex;

		/// <summary>
		/// 組合せ 親コメント
		/// </summary>
		private CombinationType _combinationType;

		/// <summary>
		/// 比較条件データ配列 親コメント
		/// </summary>
		private TriggerConditionCompareData[] _conditionCompareDataArray;

		/// <summary>
		/// ファイル名 子コメント
		/// </summary>
		private SaveFileNameData _saveFileNameData;
		
		#endregion

		#region public

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public EventSaveData()
		{
			// Defaults are an empty name, line-based switching only, a limit of 1000 lines or 512
			// for file size, and one file that is overwritten when the limit is exceeded.
			_strFileName = "";
			_bFileChangeLine = true;
			_bFileChangeFileSize = false;
			_bFileChangeCondition = false;
			_iLineSize = 1000;
			_iFileSize = 512;
			// This is the only reference member left null by the constructor, so any code that
			// reads SimpleConditionData must allow for null.
			_simpleConditionData = null;
			_bFileAddName = false;
			_bFileAddDate = false;
			_bFileAddTime = false;
			_iFileCount = 1;
			_fileExcessType = FileExcessType.Overwrite;
			_bComplex = false;
			_combinationType = CombinationType.Or;
			// The array starts with 8 slots, all null. Clone copies whatever length the array
			// currently has, not a fixed 8.
			_conditionCompareDataArray = new TriggerConditionCompareData[8];
			_saveFileNameData = new SaveFileNameData();
		}

		/// <summary>
		/// ファイル名 親コメント取得・設定
		/// </summary>
		public string StrFileName
		{
			get { return _strFileName; }
			set { _strFileName = value; }
		}

		/// <summary>
		/// 行データ管理種別（行） 親コメント取得・設定
		/// </summary>
		public bool BFileChangeLine
		{
			get { return _bFileChangeLine; }
			set { _bFileChangeLine = value; }
		}

		/// <summary>
		/// 行データ管理種別（ファイルサイズ） 親コメント取得・設定
		/// </summary>
		public bool BFileChangeFileSize
		{
			get { return _bFileChangeFileSize; }
			set { _bFileChangeFileSize = value; }
		}

		/// <summary>
		/// 行データ管理種別（条件） 親コメント取得・設定
		/// </summary>
		public bool BFileChangeCondition
		{
			get { return _bFileChangeCondition; }
			set { _bFileChangeCondition = value; }
		}

		/// <summary>
		/// 行制限（行） 親コメント取得・設定
		/// </summary>
		public int ILineSize
		{
			get { return _iLineSize; }
			set { _iLineSize = value; }
		}

		/// <summary>
		/// 行制限（ファイルサイズ） 親コメント取得・設定
		/// </summary>
		public int IFileSize
		{
			get { return _iFileSize; }
			set { _iFileSize = value; }
		}

		/// <summary>
		/// 行制限（条件） 親コメント取得・設定
		/// </summary>
		public TriggerConditionCompareData SimpleConditionData
		{
			get { return _simpleConditionData; }
			set { _simpleConditionData = value; }
		}

		/// <summary>
		/// ファイル名設定（ファイル名） 親コメント取得・設定
		/// </summary>
		public bool BFileAddName
		{
			get { return _bFileAddName; }
			set { _bFileAddName = value; }
		}

		/// <summary>
		/// ファイル名設定（日付） 親コメント取得・設定
		/// </summary>
		public bool BFileAddDate
		{
			get { return _bFileAddDate; }
			set { _bFileAddDate = value; }
		}

		/// <summary>
		/// ファイル名設定（時刻） 親コメント取得・設定
		/// </summary>
		public bool BFileAddTime
		{
			get { return _bFileAddTime; }
			set { _bFileAddTime = value; }
		}

		/// <summary>
		/// ファイル制御（ファイル数） 親コメント取得・設定
		/// </summary>
		public int IFileCount
		{
			get { return _iFileCount; }
			set { _iFileCount = value; }
		}

		/// <summary>
		/// ファイル制御（上限超え） 親コメント取得・設定
		/// </summary>
		public FileExcessType FileExcessType
		{
			get { return _fileExcessType; }
			set { _fileExcessType = value; }
		}

		/// <summary>
		/// 複合トリガ 親コメント取得・設定
		/// </summary>
		public bool BComplex
		{
			get { return _bComplex; }
			set { _bComplex = value; }
		}

		/// <summary>
		/// 組合せ 親コメント取得・設定
		/// </summary>
		public CombinationType CombinationType
		{
			get { return _combinationType; }
			set { _combinationType = value; }
		}

		/// <summary>
		/// 比較条件データ配列 親コメント取得・設定
		/// </summary>
		public TriggerConditionCompareData[] ConditionCompareDataArray
		{
			// The setter stores the caller's array itself, so later changes through either
			// reference affect this object.
			get { return _conditionCompareDataArray; }
			set { _conditionCompareDataArray = value; }
		}

		/// <summary>
		/// ファイル名 子コメント
		/// </summary>
		public SaveFileNameData SaveFileNameData
		{
			get { return _saveFileNameData; }
			set { _saveFileNameData = value; }
		}

		#endregion

		#region ICloneable メンバ

		/// <summary>
		/// オブジェクトを複写する
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Value fields and the string are copied directly. Reference members are copied
			// through their own Clone, so the copy shares no mutable object with the source.
			EventSaveData data = new EventSaveData();

			data.StrFileName = _strFileName;
			data.BFileChangeLine = _bFileChangeLine;
			data.BFileChangeFileSize = _bFileChangeFileSize;
			data.BFileChangeCondition = _bFileChangeCondition;
			data.ILineSize = _iLineSize;
			data.IFileSize = _iFileSize;

			if (_simpleConditionData != null)
			{
				data.SimpleConditionData = (TriggerConditionCompareData)_simpleConditionData.Clone();
			}
			else
			{
				data.SimpleConditionData = null;
			}

			data.BFileAddName = _bFileAddName;
			data.BFileAddDate = _bFileAddDate;
			data.BFileAddTime = _bFileAddTime;
			data.IFileCount = _iFileCount;
			data.FileExcessType = _fileExcessType;
			data.BComplex = _bComplex;
			data.CombinationType = _combinationType;
			// The array must be non-null here. A new array of the same length is allocated so the
			// copy never shares the source array.
			data.ConditionCompareDataArray = new TriggerConditionCompareData[_conditionCompareDataArray.Length];
			for (int index = 0; index < _conditionCompareDataArray.Length; index++)
			{
				// Empty slots stay null in the copy, so the positions of filled slots are
				// preserved.
				if (_conditionCompareDataArray[index] != null)
				{
					data.ConditionCompareDataArray[index] = (TriggerConditionCompareData)_conditionCompareDataArray[index].Clone();
				}
				else
				{
					data.ConditionCompareDataArray[index] = null;
				}
			}

			// A null SaveFileNameData stays null in the copy, replacing the instance the
			// constructor made.
			if (_saveFileNameData != null)
			{
				data.SaveFileNameData = (SaveFileNameData)_saveFileNameData.Clone();
			}
			else
			{
				data.SaveFileNameData = null;
			}

		
			return data;
		}
		#endregion
	}
}
