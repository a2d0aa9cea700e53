/*
 * Holds a label project's settings as a serializable, cloneable value: the project type, project
 * name, save path and the index of the CPU to access. Each property stores and returns its field
 * unchanged, with no checks. Clone copies all four fields into a new instance, so the copy can be
 * edited independently.
 */
using System;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// ラベルプロジェクト設定値構造体
    /// </summary>
    [Serializable]
    public class LabelRelationProjectData : ICloneable
    {
        /// <summary>
        /// エラー発生部署により付与する識別コード（上位）
        /// </summary>
        private const ushort CLASS_CODE = 0x111A;
        /// <summary>
        /// プロジェクトタイプ
        /// </summary>
        private CommentProjectType _projectType;
        /// <summary>
        /// プロジェクト名
        /// </summary>
        private string _strProjectName;
        /// <summary>
        /// プロジェクト保存場所
        /// </summary>
        private string _strProjectSavePath;
        /// <summary>
        /// アクセスCPUインデックス
        /// </summary>
        private int _iAccessCpuIndex;

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ（プロジェクトタイプ：CommentProjectType.NEW_PROJECT、アクセスCPUインデックス：0）
        /// </summary>
        public LabelRelationProjectData()
        {
            // A new instance starts with project type None, an empty name and path, and CPU index
            // 0, so an unset project reads as None with empty strings rather than nulls.
            _projectType = CommentProjectType.None;
            _strProjectName = "";
            _strProjectSavePath = "";
            _iAccessCpuIndex = 0;
        }
        #endregion

        #region フィールド操作

        /// <summary>
        /// プロジェクトタイプゲッター・セッター
        /// </summary>
        /// <value>プロジェクトタイプ</value>
        public CommentProjectType ProjectType
        {
            set
            {
                this._projectType = value;
            }
            get
            {
                return this._projectType;
            }
        }
        /// <summary>
        /// プロジェクト名ゲッター・セッター
        /// </summary>
        /// <value>プロジェクト名</value>
        public string StrProjectName
        {
            set
            {
                this._strProjectName = value;
            }
            get
            {
                return this._strProjectName;
            }
        }
        /// <summary>
        /// プロジェクト保存場所ゲッター・セッター
        /// </summary>
        /// <value>プロジェクト保存場所</value>
        public string StrProjectSavePath
        {
            set
            {
                this._strProjectSavePath = value;
            }
            get
            {
                return this._strProjectSavePath;
            }
        }
        /// <summary>
        /// アクセスCPUインデックスゲッター・セッター
        /// </summary>
        /// <value>アクセスCPUインデックス</value>
        public int IAccessCpuIndex
        {
            // The index is stored without checks, so a negative value is accepted here and has to
            // be rejected by whoever assigns it.
            set
            {
                this._iAccessCpuIndex = value;
            }
            get
            {
                return this._iAccessCpuIndex;
            }
        }
        #endregion

        #region 汎用メソッド

        /// <summary>
        /// Clone
        /// </summary>
        public object Clone()
        {
            LabelRelationProjectData relationData = new LabelRelationProjectData();

            // Only ProjectType goes through its property. The other three fields are written
            // straight to the private fields, which is allowed within the same class and has the
            // same effect because the setters add no logic.
            relationData.ProjectType = this._projectType;
            relationData._strProjectName = this._strProjectName;
            relationData._strProjectSavePath = this._strProjectSavePath;
            relationData._iAccessCpuIndex = this._iAccessCpuIndex;
            // The fields are immutable strings, an enum and an int, so the copy shares no mutable
            // state with the original.
            return relationData;
        }

        #endregion
    }
}
