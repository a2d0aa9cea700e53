/*
 * Describes how a monitoring start condition obtains its device values. It stores a read kind plus
 * the fields for either random reading (a reference index and kind, and a group number) or batch
 * reading (a group number and a start offset). Each of the three other constructors chains to the
 * first, which sets the read kind and puts the other fields at their defaults: -1 for the indices,
 * None for the reference kind and 0 for the offset. Each overload then fills only the fields for
 * its own case. Clone copies all six fields into a new instance.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
	/// <summary>
	/// 拡張イベント条件Device取得種類データクラス
	/// </summary>
	[Serializable()]
	public class ExEventConditionDeviceReadTypeData : ICloneable
	{
		/// <summary>
		/// 監視開始条件Device取得種類
		/// </summary>
		private MonitoringDeviceReadType _monitoringDeviceReadType;
		/// <summary>
		/// 監視開始条件Device取得のランダム読込参照グループ参照種類を格納するプロパティ：IDX<br />
		/// 監視開始条件Device取得のランダム読込参照グループ参照種類
		/// </summary>
		private int _randomReadGroupReferenceIndex;
		/// <summary>
		/// 監視開始条件Device取得のランダム読込参照グループ参照種類
		/// </summary>
		private ExEventMonitoringConditionType _randomReadGroupReferenceType;
		/// <summary>
		/// 監視開始条件Device取得のランダム読込参照グループ番号
		/// </summary>
		private int _randomReadGroupIndex;
		/// <summary>
		/// 監視開始条件Device取得の一括読込参照グループ番号
		/// </summary>
		private int _batchReadGroupIndex;
		/// <summary>
		/// 監視開始条件Device取得の一括Device読込開始番号オフセット<br />
		/// 監視開始条件Device取得の一括読込開始Device番号
		/// </summary>
		private int _batchReadDeviceOffset;

		/// <summary>
		/// 監視開始条件Device取得種類のコンストラクタ（監視種類共通）
		/// </summary>
		/// <param name="monitoringDeviceReadType">監視開始条件Device取得種類</param>
		public ExEventConditionDeviceReadTypeData(MonitoringDeviceReadType monitoringDeviceReadType)
		{
			// Every other overload runs this first through this(...), so any field an overload
			// does not set keeps these defaults. For example, the batch overload leaves both
			// random-read indices at -1 and the reference kind at None.
			this._monitoringDeviceReadType = monitoringDeviceReadType;
			this._randomReadGroupReferenceIndex = -1;
			this._randomReadGroupReferenceType = ExEventMonitoringConditionType.None;
			this._randomReadGroupIndex = -1;
			this._batchReadGroupIndex = -1;
			// Unlike the indices, the offset has no -1 marker and defaults to 0, so an unset
			// offset cannot be told apart from an explicit 0.
			this._batchReadDeviceOffset = 0;
		}

		/// <summary>
		/// 監視開始条件Device取得種類のコンストラクタ（ランダム読込（既参照なし））
		/// </summary>
		/// <param name="monitoringDeviceReadType">監視開始条件Device取得種類</param>
		/// <param name="randomReadGroupIndex">監視開始条件Device取得のランダム読込参照グループ番号</param>
		public ExEventConditionDeviceReadTypeData(MonitoringDeviceReadType monitoringDeviceReadType, int randomReadGroupIndex)
			: this(monitoringDeviceReadType)
		{
			// Random read with no earlier reference: only the group number is set, while the
			// reference index stays -1 and its kind stays None.
			this._randomReadGroupIndex = randomReadGroupIndex;
		}

		/// <summary>
		/// 監視開始条件Device取得種類のコンストラクタ（ランダム読込（既参照あり））
		/// </summary>
		/// <param name="monitoringDeviceReadType">監視開始条件Device取得種類</param>
		/// <param name="randomReadGroupReferenceIndex">監視開始条件Device取得のランダム読込参照グループ参照種類を格納するプロパティ：IDX</param>
		/// <param name="randomReadGroupReferenceType">監視開始条件Device取得のランダム読込参照グループ参照種類</param>
		/// <param name="randomReadGroupIndex">監視開始条件Device取得のランダム読込参照グループ番号</param>
		public ExEventConditionDeviceReadTypeData(MonitoringDeviceReadType monitoringDeviceReadType, int randomReadGroupReferenceIndex, ExEventMonitoringConditionType randomReadGroupReferenceType, int randomReadGroupIndex)
			: this(monitoringDeviceReadType)
		{
			// Random read that refers to an earlier entry: the reference index, its kind and the
			// group number are set together.
			this._randomReadGroupReferenceIndex = randomReadGroupReferenceIndex;
			this._randomReadGroupReferenceType = randomReadGroupReferenceType;
			this._randomReadGroupIndex = randomReadGroupIndex;
		}

		/// <summary>
		/// 監視開始条件Device取得種類のコンストラクタ（一括読込）
		/// </summary>
		/// <param name="monitoringDeviceReadType">監視開始条件Device取得種類</param>
		/// <param name="batchReadGroupIndex">監視開始条件Device取得の一括読込参照グループ番号</param>
		/// <param name="batchReadDeviceOffset">監視開始条件Device取得の一括Device読込開始番号オフセット</param>
		public ExEventConditionDeviceReadTypeData(MonitoringDeviceReadType monitoringDeviceReadType, int batchReadGroupIndex, int batchReadDeviceOffset)
			: this(monitoringDeviceReadType)
		{
			// Batch read: sets the group number and the offset. The (kind, int, int) signature is
			// what separates this overload from the random-read one that takes (kind, int).
			this._batchReadGroupIndex = batchReadGroupIndex;
			this._batchReadDeviceOffset = batchReadDeviceOffset;
		}

		/// <summary>
		/// 監視開始条件Device取得種類
		/// </summary>
		public MonitoringDeviceReadType MonitoringDeviceReadType
		{
			get { return this._monitoringDeviceReadType; }
			set { this._monitoringDeviceReadType = value; }
		}

		/// <summary>
		/// 監視開始条件Device取得のランダム読込参照グループ参照種類を格納するプロパティ：IDX<br />
		/// 監視開始条件Device取得のランダム読込参照グループ参照種類
		/// </summary>
		public int RandomReadGroupReferenceIndex
		{
			get { return this._randomReadGroupReferenceIndex; }
			set { this._randomReadGroupReferenceIndex = value; }
		}

		/// <summary>
		/// 監視開始条件Device取得のランダム読込参照グループ参照種類
		/// </summary>
		public ExEventMonitoringConditionType RandomReadGroupReferenceType
		{
			get { return this._randomReadGroupReferenceType; }
			set { this._randomReadGroupReferenceType = value; }
		}

		/// <summary>
		/// 監視開始条件Device取得のランダム読込参照グループ番号
		/// </summary>
		public int RandomReadGroupIndex
		{
			get { return this._randomReadGroupIndex; }
			set { this._randomReadGroupIndex = value; }
		}

		/// <summary>
		/// 監視開始条件Device取得の一括読込参照グループ番号
		/// </summary>
		public int BatchReadGroupIndex
		{
			get { return this._batchReadGroupIndex; }
			set { this._batchReadGroupIndex = value; }
		}

		/// <summary>
		/// 監視開始条件Device取得の一括Device読込開始番号オフセット<br />
		/// 監視開始条件Device取得の一括読込開始Device番号
		/// </summary>
		public int BatchReadDeviceOffset
		{
			get { return this._batchReadDeviceOffset; }
			set { this._batchReadDeviceOffset = value; }
		}

		/// <summary>
		/// クローンを生成する
		/// </summary>
		/// <returns>自身のクローン</returns>
		public object Clone()
		{
			// The class has no parameterless constructor, so the copy is built with
			// MonitoringDeviceReadType.None. Every field, including the read kind, is then
			// overwritten from this object.
			ExEventConditionDeviceReadTypeData exEventConditionDeviceReadTypeData = new ExEventConditionDeviceReadTypeData(MonitoringDeviceReadType.None);
			exEventConditionDeviceReadTypeData.MonitoringDeviceReadType = this._monitoringDeviceReadType;
			exEventConditionDeviceReadTypeData.RandomReadGroupReferenceIndex = this._randomReadGroupReferenceIndex;
			exEventConditionDeviceReadTypeData.RandomReadGroupReferenceType = this._randomReadGroupReferenceType;
			exEventConditionDeviceReadTypeData.RandomReadGroupIndex = this._randomReadGroupIndex;
			exEventConditionDeviceReadTypeData.BatchReadGroupIndex = this._batchReadGroupIndex;
			exEventConditionDeviceReadTypeData.BatchReadDeviceOffset = this._batchReadDeviceOffset;
			return exEventConditionDeviceReadTypeData;
		}
	}
}
