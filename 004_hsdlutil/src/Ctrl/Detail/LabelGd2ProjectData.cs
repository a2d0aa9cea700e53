/*
 * Serializable, cloneable holder of four settings for a project: project name, PLC type name,
 * title text and a user-managed flag. Each is exposed through a plain get/set property with no
 * validation.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail
{
    /// <summary>
    /// ラベルGD2設定対象プロジェクトデータ
    /// </summary>
    [Serializable]
    public class LabelGd2ProjectData : ICloneable
    {
        //クラスコード
        private const UInt16 CLASS_CODE = 0x1114;
        /// <summary>
        /// Backing fields: the constructor sets the strings to empty, but the setters accept null.
        /// </summary>
        String _strProjectName;
        String _strPlcTypeName;
        String _strTitle;
        bool _bUserManaged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelGd2ProjectData()
        {
            // Strings start empty rather than null, so a fresh instance can be read without null
            // checks.
            _strProjectName = "";
            _strPlcTypeName = "";
            _strTitle = "";
            _bUserManaged = false;
        }

        /// <summary>
        /// プロジェクト名
        /// </summary>
        public String StrProjectName
        {
            get
            {
                return _strProjectName;
            }
            set
            {
                _strProjectName = value;
            }
        }

        /// <summary>
        /// CPUタイプ
        /// </summary>
        public String StrPlcTypeName
        {
            get
            {
                return _strPlcTypeName;
            }
            set
            {
                _strPlcTypeName = value;
            }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public String StrTitle
        {
            get
            {
                return _strTitle;
            }
            set
            {
                _strTitle = value;
            }
        }

        /// <summary>
        /// プロジェクトユーザ管理フラグ
        /// </summary>
        public bool BUserManaged
        {
            get
            {
                return _bUserManaged;
            }
            set
            {
                _bUserManaged = value;
            }
        }

        #region ICloneable メンバ

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローンデータ</returns>
        public object Clone()
        {
            // Clone builds a new instance and copies each field. The strings are shared
            // references, but they are immutable, so the clone and the original change
            // independently. The return type is object, so callers cast it back.
            LabelGd2ProjectData labelGd2ProjectData = new LabelGd2ProjectData();
            labelGd2ProjectData.StrProjectName = this._strProjectName;
            labelGd2ProjectData.StrPlcTypeName = this._strPlcTypeName;
            labelGd2ProjectData.StrTitle = this._strTitle;
            labelGd2ProjectData.BUserManaged = this._bUserManaged;
            return labelGd2ProjectData;
        }

        #endregion
    }
}
