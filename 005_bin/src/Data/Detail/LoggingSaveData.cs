/*
 * Adds one flag to the inherited event save settings, for switching files under trigger logging,
 * and copies itself. Clone makes a shallow copy of every field, then takes three members from the
 * base class's copy.
 */
#region Using

using System;

#endregion

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// ロギング保存設定データ（イベント保存設定データにトリガロギングでのファイル切替を加えたもの）
	/// </summary>
	[Serializable()]
	public class LoggingSaveData : EventSaveData, ICloneable
	{
		#region private

		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x1124;

		/// <summary>
		/// 行データ管理種別（トリガロギング） 親コメント
		/// </summary>
		private bool _bFileChangeTriggerLogging;

		#endregion

		#region public

		/// <summary>
		/// 行データ管理種別（トリガロギング） 親コメント取得・設定
		/// </summary>
		public bool BFileChangeTriggerLogging
		{
			get { return _bFileChangeTriggerLogging; }
			set { _bFileChangeTriggerLogging = value; }
		}

		#endregion

		#region ICloneable メンバ

		/// <summary>
		/// オブジェクトを複写する
		/// </summary>
		/// <returns></returns>
		public new object Clone()
		{
			// MemberwiseClone carries over the flag and every inherited field, but reference
			// members would still be shared with this instance. The next lines replace three of
			// them with those from base.Clone.
			LoggingSaveData data = (LoggingSaveData)this.MemberwiseClone();
			EventSaveData copy = (EventSaveData)base.Clone();
			data.SimpleConditionData = copy.SimpleConditionData;
			data.ConditionCompareDataArray = copy.ConditionCompareDataArray;
			data.SaveFileNameData = copy.SaveFileNameData;
			return data;
		}
		#endregion
	}
}
