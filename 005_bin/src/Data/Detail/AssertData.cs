/*
 * Holds an assert count and two lists of AssertInfo: one captured when an event occurs and one
 * captured when it is restored. The constructor starts with a count of 0 and two empty lists.
 * Clone gives a copy whose lists and list elements are independent of the source.
 */
using System;
using System.Collections.Generic;

//アサート情報
namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// アサート情報
    /// </summary>
    [Serializable()]
    public class AssertData : ICloneable
    {
        /// <summary>
        /// AppErrorが対象（0）+詳細データ（4000）+AssertDataコード
        /// </summary>
        private const UInt16 CLASS_CODE = 4357;

        #region メンバ変数
        /// <summary>
        /// アサート数
        /// </summary>
        private int _iAssertCount;
        /// <summary>
        /// イベント発生取り込み時アサート情報
        /// </summary>
        private List<AssertInfo> _firstAssertInfoList;
        /// <summary>
        /// イベント復旧取り込み時アサート情報
        /// </summary>
        private List<AssertInfo> _lastAssertInfoList;
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AssertData()
        {
            // The count is a separate value. Nothing here keeps it equal to the length of either
            // list; callers must keep them in step.
            _iAssertCount = 0;
            _firstAssertInfoList = new List<AssertInfo>();
            _lastAssertInfoList = new List<AssertInfo>();
        }
        #endregion

        #region パブリックプロパティ
        /// <summary>
        /// アサート数プロパティ
        /// </summary>
        public int IAssertCount
        {
            get { return _iAssertCount; }
            set { _iAssertCount = value; }
        }
        /// <summary>
        /// イベント発生取り込み時アサート情報プロパティ
        /// </summary>
        public List<AssertInfo> FirstAssertInfoList
        {
            get { return _firstAssertInfoList; }
            set { _firstAssertInfoList = value; }
        }
        /// <summary>
        /// イベント復旧取り込み時アサート情報プロパティ
        /// </summary>
        public List<AssertInfo> LastAssertInfoList
        {
            get { return _lastAssertInfoList; }
            set { _lastAssertInfoList = value; }
        }
        #endregion
        
        #region ICloneable メンバ
        /// <summary>
        /// オブジェクトの複製を返す
        /// </summary>
        /// <returns>オブジェクトの複製</returns>
        public object Clone()
        {
            // Clone needs both lists to be non-null, because it reads their Count; the setters do
            // allow null.
            AssertData clone = new AssertData();
            clone.IAssertCount = this._iAssertCount;
            clone.FirstAssertInfoList = new List<AssertInfo>();
            //配列
            for (int iFirstAssertInfoListIndexTmp = 0; iFirstAssertInfoListIndexTmp < this._firstAssertInfoList.Count; iFirstAssertInfoListIndexTmp++)
            {
                // Each AssertInfo is cloned rather than shared, so editing an entry in the copy
                // leaves the source untouched. List order is kept.
                clone.FirstAssertInfoList.Add((AssertInfo)(this._firstAssertInfoList[iFirstAssertInfoListIndexTmp]).Clone());
            }
            clone.LastAssertInfoList = new List<AssertInfo>();
            for (int iLastAssertInfoListIndexTmp = 0; iLastAssertInfoListIndexTmp < this._lastAssertInfoList.Count; iLastAssertInfoListIndexTmp++)
            {
                clone.LastAssertInfoList.Add((AssertInfo)(this._lastAssertInfoList[iLastAssertInfoListIndexTmp]).Clone());
            }

            return clone;
        }
        #endregion
    }
}
