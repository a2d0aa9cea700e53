using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// ロギンググループ設定 ロギング情報設定 ロギング設定 データ保存 バイナリ設定画面のデータ用構造体
	/// (ロギンググループ設定 ロギング情報設定 ロギング設定 バイナリ設定含む)
	/// </summary>
	/// <remarks>増設にてバッファメモリ格納データ時刻出力を 扱うために修正</remarks>
	[Serializable]
	public class LoggingBinaryData : ICloneable
	{
		private const UInt16 CLASS_CODE = 0x1121;

		/// <summary>日時情報出力 ファイル先頭に出力する/しない</summary>
		private bool _bDateOutput;

		/// <summary>バッファメモリ格納データ時刻出力 通常/秒/ｍｓ/μｓ/ｎｓ</summary>
		private UnitType _unitType;

		/// <summary>指標値出力 指標値 出力する/しない</summary>
		private bool _bIndexOutput;

		/// <summary>トリガ時刻出力 トリガ時刻出力 出力する／しない</summary>
		private bool _bTriggerOutput;

		/// <summary>
		/// ContractorByN Summary　デフォルトコンストラクタ
		/// </summary>
		/// <remarks> コンストラクタ </remarks>
		public LoggingBinaryData()
		{
			// All output options default to on, with buffer memory time output in nanoseconds.
			this._bDateOutput = true;
			this._unitType = UnitType.NanoSecond;
			this._bIndexOutput = true;
			this._bTriggerOutput = true;
		}

		/// <summary>
		/// _bDateOutput 
		/// </summary>
		/// <remarks>バッファメモリ格納データ時刻出力　で通常/秒/ｍｓ/μｓ/ｎｓ　定義により　日時情報出力 ファイル先頭に出力する/しないを使っておらず整合性を無くしたので 未使用のプロパティにしておく</remarks>
		public bool BDateOutput
		{
			get { return this._bDateOutput; }
			set { this._bDateOutput = value; }
		}

		/// <summary>
		/// _unitType
		/// </summary>
		public UnitType UnitType 
		{
			get { return this._unitType; }
			set { this._unitType = value; }
		}

		/// <summary>
		/// _bIndexOutput
		/// </summary>
		public bool BIndexOutput
		{
			get { return this._bIndexOutput; }
			set { this._bIndexOutput = value; }
		}

		/// <summary>
		/// _bTriggerOutput
		/// </summary>
		public bool BTriggerOutput
		{
			get { return this._bTriggerOutput; }
			set { this._bTriggerOutput = value; }
		}

		/// <summary>
		/// ICloneable  クローン作成
		/// </summary>
		public object Clone()
		{
			// BDateOutput is still copied so its value carries over, even though its remarks mark
			// it unused. All fields are value types, so this copy is complete.
			return new LoggingBinaryData() {BDateOutput = this._bDateOutput, UnitType = this._unitType,
												BIndexOutput = this._bIndexOutput, BTriggerOutput = this._bTriggerOutput };
		}
	}
}
