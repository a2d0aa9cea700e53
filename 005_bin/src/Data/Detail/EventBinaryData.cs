/*
 * Holds the output options for binary data written when an event occurs. The options cover
 * event-name index info in the file header, the event name on each record, data names, the time
 * unit, and date/time comments. It is a plain settings holder with get/set access; Clone copies
 * all five values into a new instance, and the class is marked Serializable.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    ///イベント発生バイナリデータに関する情報を保持するクラスです。
    /// </summary>
    [Serializable]
    public class EventBinaryData : ICloneable
    {
        const ushort CLASS_CODE = 0x1129;

        #region Private Member

        /// <summary>
        /// データファイルのヘッダの一部に、設定したイベント名のインデックス情報を出力するかどうかを設定するフィールドです。
        /// </summary>
        private bool _bHeaderEventNameOutput;
 
        /// <summary>
        /// 各レコードの最終行にイベント名を出力するかどうかを設定するフィールドです。
        /// </summary>
        private bool _bRecordEventNameOutput;

        /// <summary>
        /// データ名を出力するかどうかを設定するフィールドです。
        /// </summary>
        private bool _bDataNameOutput;

        /// <summary>
        /// 時間の単位の変換値を設定する列挙子です。
        /// </summary>
        private UnitType _unitType;

        /// <summary>
        /// 日付・時刻の値をコメントとして出力するかを設定するフィールドです。
        /// </summary>
        private bool _bCommentOutput;

        #endregion

        #region Public Method

        #region Constructor
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public EventBinaryData()
        {
            // New instances write the header event index and data names, do not write per-record
            // event names or date/time comments, and use nanoseconds as the time unit.
            _bHeaderEventNameOutput = true;
            _bRecordEventNameOutput = false;
            _bDataNameOutput = true;
            _unitType = UnitType.NanoSecond;
            _bCommentOutput = false;
        }
        #endregion

        #region Property
        /// <summary>
        /// _bHeaderEventNameOutputの値を取得・設定します。
        /// </summary>
        public bool BHeaderEventNameOutput
        {
            get { return _bHeaderEventNameOutput; }
            set { _bHeaderEventNameOutput = value; }
        }

        /// <summary>
        /// _bRecordEventNameOutputの値を取得・設定します。
        /// </summary>
        public bool BRecordEventNameOutput
        {
            get { return _bRecordEventNameOutput; }
            set { _bRecordEventNameOutput = value; }
        }

        /// <summary>
        /// _bDataNameOutputの値を取得・設定します。
        /// </summary>
        public bool BDataNameOutput
        {
            get { return _bDataNameOutput; }
            set { _bDataNameOutput = value; }
        }

        /// <summary>
        /// _unitTypeの値を取得・設定します。
        /// </summary>
        public UnitType UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        /// <summary>
        /// _bCommentOutputの値を取得・設定します。
        /// </summary>
        public bool BCommentOutput
        {
            get { return _bCommentOutput; }
            set { _bCommentOutput = value; }
        }

        #endregion

        #endregion

        #region ICloneable メンバ
        /// <summary>
        /// 現在のインスタンスを複製します。
        /// </summary>
        /// <returns>複製したインスタンスを返します。</returns>
        public object Clone()
        {
            // The clone starts from the constructor defaults, and each one is then replaced by the
            // current value. Every field is a bool or an enum, so the copy is independent; any new
            // field must be added here as well.
            EventBinaryData cloneData = new EventBinaryData();
            cloneData.BHeaderEventNameOutput = _bHeaderEventNameOutput;
            cloneData.BRecordEventNameOutput = _bRecordEventNameOutput;
            cloneData.BDataNameOutput = _bDataNameOutput;
            cloneData.UnitType = _unitType;
            cloneData.BCommentOutput = _bCommentOutput;
            return cloneData;
        }
		#endregion
    }
}
