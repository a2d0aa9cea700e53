/*
 * Holds one set of logging-output layout options (file kind, logging direction, orientation, title
 * flag, trigger line, logging count and a list of device numbers) as a mutable, serializable
 * value. The constructor fills in defaults. Clone returns a copy that carries the same scalar
 * values but owns a fresh List<int>, so adding to or removing from one instance's list never shows
 * in the other.
 */
using System;
using System.Collections.Generic;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// ロギングレイアウトデータクラス
    /// </summary>
    [Serializable]
    public class LoggingLayoutData : ICloneable
    {
        #region フィールド
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x1140;
        /// <summary>出力先ファイル種別</summary>
        private OutputSourceFileType _outputSourceFileType;
        /// <summary>ロギング方向</summary>
        private LoggingDirectionType _loggingDirectionType;
        /// <summary>向き</summary>
        private OutputDirectionType _outputDirectionType;
        /// <summary>デバイス名等タイトルを出力するか</summary>
        private bool _bOutputTitle;
        /// <summary>トリガー設定位置</summary>
        private int _iTriggerLineNumber;
        /// <summary>ロギング回数</summary>
        private int _iLoggingNum;
        /// <summary>出力デバイス情報リスト</summary>
        private List<int> _outputDeviceDataList;
        #endregion

        #region プロパティ
        /// <summary>
        /// 出力ファイルタイプ
        /// </summary>
        public OutputSourceFileType OutputSourceFileType
        {
            get { return _outputSourceFileType; }
            set { _outputSourceFileType = value; }
        }
        /// <summary>
        /// ロギング方向
        /// </summary>
        public LoggingDirectionType LoggingDirectionType
        {
            get { return _loggingDirectionType; }
            set { _loggingDirectionType = value; }
        }
        /// <summary>
        /// 出力方向
        /// </summary>
        public OutputDirectionType OutputDirectionType
        {
            get { return _outputDirectionType; }
            set { _outputDirectionType = value; }
        }
        /// <summary>
        /// タイトル出力フラグ
        /// </summary>
        public bool BOutputTitle
        {
            get { return _bOutputTitle; }
            set { _bOutputTitle = value; }
        }
        /// <summary>
        /// トリガー位置
        /// </summary>
        public int ITriggerLineNumber
        {
            get { return _iTriggerLineNumber; }
            set { _iTriggerLineNumber = value; }
        }
        /// <summary>
        /// ロギング回数
        /// </summary>
        public int ILoggingNum
        {
            get { return _iLoggingNum; }
            set { _iLoggingNum = value; }
        }
        /// <summary>
        /// 出力デバイス情報リスト
        /// </summary>
        public List<int> OutputDeviceDataList
        {
            // The setter keeps the caller's list object itself, so later edits the caller makes to
            // that list are seen here; Clone is what detaches a separate list.
            get { return _outputDeviceDataList; }
            set { _outputDeviceDataList = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingLayoutData()
        {
            // An empty list, not null, is created so callers can add device entries at once and so
            // Clone can copy the list without a null check.
            _outputSourceFileType = OutputSourceFileType.Both;
            _loggingDirectionType = LoggingDirectionType.Old;
            _outputDirectionType = OutputDirectionType.Portrait;
            _bOutputTitle = false;
            _iTriggerLineNumber = 0;
            _iLoggingNum = 0;
            _outputDeviceDataList = new List<int>();
        }
        #endregion
        
        #region ICloneableメンバ
        
        /// <summary>
        /// 複製
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public object Clone()
        {
            // The copy starts from the default constructor and then overwrites every value through
            // the property setters; the enum, bool and int values are copied by value.
            LoggingLayoutData copyData = new LoggingLayoutData();
            copyData.OutputSourceFileType = _outputSourceFileType;
            copyData.LoggingDirectionType = _loggingDirectionType;
            copyData.OutputDirectionType = _outputDirectionType;
            copyData.BOutputTitle = _bOutputTitle;
            copyData.ITriggerLineNumber = _iTriggerLineNumber;
            copyData.ILoggingNum = _iLoggingNum;
            // A new list built from the current elements gives the copy its own storage, and since
            // the elements are ints this fully separates the two instances. The List<int> copy
            // constructor throws ArgumentNullException, so Clone needs the list not to have been
            // set to null through the property.
            copyData.OutputDeviceDataList = new List<int>(_outputDeviceDataList);

            return copyData;
        }
        #endregion
    }
}
