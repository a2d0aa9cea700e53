/*
 * Groups a project file's header data, setting data and attached data into one object. The
 * constructor creates all three parts, so a new object never holds a null part. The setters do
 * allow null, and Clone copies each part by its own Clone, keeping any null as null. The copy
 * therefore shares no part with the source.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

//プロジェクトファイル
namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// プロジェクトファイル
    /// </summary>
    [Serializable()]
    public class ProjectFileData : ICloneable
    {
        /// <summary>
        /// AppErrorが対象（0）+詳細データ（4000）+ProjectFileDataコード(354)
        /// </summary>
        private const UInt16 CLASS_CODE = 4354;

        #region メンバ変数
        /// <summary>
        /// プロジェクトファイルヘッダ情報
        /// </summary>
        private ProjectFileHeaderData _projectFileHeaderData;
        /// <summary>
        /// 設定情報
        /// </summary>
        private SettingData _settingData;
        /// <summary>
        /// 添付情報
        /// </summary>
        private AttachedData _attachedData;
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectFileData()
        {
            // All three parts are created here, so code that reads a new object's parts does not
            // need a null check until a setter replaces one.
            _projectFileHeaderData = new ProjectFileHeaderData();
            _settingData = new SettingData();
            _attachedData = new AttachedData();
        }
        #endregion

        #region パブリックプロパティ
        /// <summary>
        /// プロジェクトファイルヘッダ情報
        /// </summary>
        public ProjectFileHeaderData ProjectFileHeaderData
        {
            get { return _projectFileHeaderData; }
            set { _projectFileHeaderData = value; }
        }

        /// <summary>
        /// 設定情報
        /// </summary>
        public SettingData SettingData
        {
            get { return _settingData; }
            set { _settingData = value; }
        }

        /// <summary>
        /// 添付情報
        /// </summary>
        public AttachedData AttachedData
        {
            get { return _attachedData; }
            set { _attachedData = value; }
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// オブジェクトの複製を返す
        /// </summary>
        /// <returns>オブジェクトの複製</returns>
        public object Clone()
        {
            // The constructor's freshly built parts are replaced below by clones of the source's
            // parts, or by null.
            ProjectFileData clone = new ProjectFileData();
            //マルチコンテナの場合のディープコピー
            //プロジェクトファイルヘッダ情報のディープコピー
            if (this._projectFileHeaderData != null)
            {
                // The header is cloned rather than shared, so changes to the copy's header leave
                // the source untouched. The setting and attached parts below follow the same rule.
                clone.ProjectFileHeaderData = (ProjectFileHeaderData)this._projectFileHeaderData.Clone();
            }
            else
            {
                // A null header in the source gives a null header in the copy, not the default
                // header the constructor made.
                clone.ProjectFileHeaderData = null;
            }

            //設定情報のディープコピー
            if (this._settingData != null)
            {
                clone.SettingData = (SettingData)this._settingData.Clone();
            }
            else
            {
                clone.SettingData = null;
            }

            //添付情報のディープコピー
            if (this._attachedData != null)
            {
                clone.AttachedData = (AttachedData)this._attachedData.Clone();
            }
            else
            {
                clone.AttachedData = null;
            }
            

            return clone;
        }

        #endregion
    }
}
