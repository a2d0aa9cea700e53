/*
 * Keeps a list of ExDeviceInfo entries for an event condition that reads devices at random. The
 * list-taking constructor keeps the caller's own list, while the default constructor leaves it
 * null. Clone always gives the copy a list of its own.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// イベント発生条件[自分局民家モニタ(簡易)機能(デバイスランダム読出)] クラス
    /// </summary>
    public class ExEventConditionDeviceRandomReadData:ICloneable
    {
        /// <summary>
        /// デバイス情報リスト
        /// </summary>
        List<ExDeviceInfo> _exDeviceInfoList;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ExEventConditionDeviceRandomReadData()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="exDeviceInfoList">デバイス情報リスト</param>
        public ExEventConditionDeviceRandomReadData( List<ExDeviceInfo> exDeviceInfoList)
        {
            // The reference is kept as given, so changes the caller later makes to this list show
            // up here too.
            _exDeviceInfoList = exDeviceInfoList;
        }

        #region get/set

        /// <summary>
        /// デバイス情報リスト
        /// </summary>
        public List<ExDeviceInfo> ExDeviceInfoList
        {
            get { return _exDeviceInfoList; }
            set { _exDeviceInfoList = value; }
        }
        #endregion

        /// <summary>
        /// コピー
        /// </summary>
        /// <returns>クローンオブジェクト</returns>
        public object Clone()
        {
            ExEventConditionDeviceRandomReadData data = new ExEventConditionDeviceRandomReadData();
            // Created before the null check, so the clone's list is empty rather than null when
            // the source has none.
            data.ExDeviceInfoList = new List<ExDeviceInfo>();
            if (_exDeviceInfoList != null)
            {
                // Adding or removing entries in the clone's list leaves the source list unchanged.
                data.ExDeviceInfoList.AddRange(_exDeviceInfoList);
            }

            return data;
        }
    }
}
