using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// ロギンググループ設定　ロギング情報設定　ロギング設定　自動起動　停止条件設定画面のデータ用構造体
	/// (ロギンググループ設定 自動起動 停止条件設定画面含む)
	/// </summary>
	[Serializable]
	public class AutoStartData : ICloneable
	{
		/// <summary>
		/// Fixed identification code for this class. It is a constant, so Clone never needs to copy
		/// it.
		/// </summary>
		private const UInt16 CLASS_CODE = 0x1117;

		/// <summary>自動起動設定する/しない</summary>
		private bool _bAutoStart;

		/// <summary>ロギング停止条件 ロギング停止条件指定する/しない</summary>
		private bool _bLoggingStop;

		/// <summary>停止区分 全体停止／グループのみ停止</summary>
		private StopType _stopType;

		/// <summary>指定時間での停止条件 指定時間での停止条件指定する／指定しない</summary>
		private bool _bTimerStop;

		/// <summary>時間(s)(3600～86400)</summary>
		private int _iTime;

		/// <summary>
		/// ContractorByN Summary　デフォルトコンストラクタ
		/// </summary>
		/// <remarks> コンストラクタ </remarks>
		public AutoStartData()
		{
			//------------------------
			// 変数初期化
			//------------------------
			this._bAutoStart = false;
			this._bLoggingStop = false;
			this._stopType = StopType.AllStop;
			this._bTimerStop = false;
			// Defaults to 3600 s, the lowest value of the 3600–86400 range noted on the field (1 h
			// to 24 h). The setter does not check the range.
			this._iTime = 3600;
		}
		/// <summary>
		/// _bAutoStart
		/// </summary>
		public bool BAutoStart
		{
			get { return this._bAutoStart; }
			set { this._bAutoStart = value; }
		}
		/// <summary>
		/// _bLoggingStop
		/// </summary>
		public bool BLoggingStop
		{
			get { return this._bLoggingStop; }
			set { this._bLoggingStop = value; }
		}
		/// <summary>
		/// _stopType
		/// </summary>
		public StopType StopType
		{
			get { return this._stopType; }
			set { this._stopType = value; }
		}
		/// <summary>
		/// _bTimerStop
		/// </summary>
		public bool BTimerStop
		{
			get { return this._bTimerStop; }
			set { this._bTimerStop = value; }
		}
		/// <summary>
		///  _iTime
		/// </summary>
		public int ITime
		{
			get { return this._iTime; }
			set { this._iTime = value; }
		}

		/// <summary>
		/// ICloneable  クローン作成
		/// </summary>
		public object Clone()
		{
			// Every field is a value type, so copying through the properties gives a fully
			// independent object. A new field must also be listed here, or the clone keeps the
			// constructor default.
			return new AutoStartData() {BAutoStart = this._bAutoStart, BLoggingStop = this._bLoggingStop, StopType = this._stopType,
											BTimerStop = this._bTimerStop, ITime = this._iTime };
		}
	}
}
