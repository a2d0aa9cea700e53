/*
 * Holds one external event condition: a name, two monitoring condition objects and a ten-slot
 * array of current-value entries. The constructor picks the starting comment texts for the two
 * conditions from the code page setting. Clone rebuilds every nested object, so edits to the copy
 * do not reach the source.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// 外部イベント取込設定 イベント条件設定画面(基本) のデータ構造体クラス
	/// </summary>
	[Serializable]
	public class ExEventConditionData : ICloneable
	{
		/// <summary>イベント名</summary>
		private string _eventName;

		/// <summary>条件１情報</summary>
		private ExEventConditionMonitoringData _monitoringData1;

		/// <summary>条件２情報</summary>
		private ExEventConditionMonitoringData _monitoringData2;

		/// <summary>現在値情報</summary>
		private ExEventConditionCurrentValueData[] _currentValueDataArray;

		public ExEventConditionData()
		{
			this._eventName = "";
			this._monitoringData1 = new ExEventConditionMonitoringData();
			this._monitoringData2 = new ExEventConditionMonitoringData();

			// All ten slots start null; entries are created by callers, and Clone keeps any null
			// slot as null.
			this._currentValueDataArray = new ExEventConditionCurrentValueData[10];
			// The literal comments are used only when the code page is not 1252 and also differs
			// from the project check mode value; otherwise the resource texts are used.
			if (AppUtil.GetCodePageInit() != 1252 &&
				AppUtil.GetCodePageInit() != AppUtil.GetProjectCheckMode())
			{
			this._monitoringData1.Comment = "Start";

			this._monitoringData2.Comment = "End";
			}
			else
			{
				// アメリカ版改修 ROM対応
				this._monitoringData1.Comment = Resources.ExEventComment1InitText;
				this._monitoringData2.Comment = Resources.ExEventComment2InitText;
			}
		}

		/// <summary>
		/// イベント名
		/// </summary>
		public string EventName
		{
			get { return _eventName; }
			set { _eventName = value; }
		}

		/// <summary>
		/// 条件１情報
		/// </summary>
		public ExEventConditionMonitoringData MonitoringData1
		{
			get { return _monitoringData1; }
			set { _monitoringData1 = value; }
		}

		/// <summary>
		/// 条件２情報
		/// </summary>
		public ExEventConditionMonitoringData MonitoringData2
		{
			get { return _monitoringData2; }
			set { _monitoringData2 = value; }
		}

		/// <summary>
		/// 現在値情報
		/// </summary>
		public ExEventConditionCurrentValueData[] CurrentValueDataArray
		{
			get { return _currentValueDataArray; }
			set { _currentValueDataArray = value; }
		}

		public object Clone()
		{
			var clone = new ExEventConditionData();

			clone.EventName = this._eventName;

			// Both condition objects must be non-null here, because Clone is called on them
			// directly; the as cast yields null if their Clone returns another type.
			clone.MonitoringData1 = this._monitoringData1.Clone() as ExEventConditionMonitoringData;
			clone.MonitoringData2 = this._monitoringData2.Clone() as ExEventConditionMonitoringData;

			// The copy gets an array of the source's length rather than the constructor's ten, so
			// an assigned array of another size keeps its size.
			clone.CurrentValueDataArray = new ExEventConditionCurrentValueData[this._currentValueDataArray.Length];
			for (int i = 0; i < this._currentValueDataArray.Length; i++)
			{
				if (this._currentValueDataArray[i] != null)
				{
					clone.CurrentValueDataArray[i] = this._currentValueDataArray[i].Clone() as ExEventConditionCurrentValueData;
				}
				else
				{
					clone.CurrentValueDataArray[i] = null;
				}
			}

			return clone;

		}
	}
}
