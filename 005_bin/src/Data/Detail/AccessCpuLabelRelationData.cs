/*
 * Holds the label and comment settings for CPU access. For labels it keeps an on/off flag and one
 * project path. For comments it keeps a flag, a project type and one path each for GD2 and GD1.
 * The two summary properties build display text from just the two flags, using resource strings,
 * and ignore the paths and type. Clone copies all six fields into a fresh instance; the class is
 * also marked Serializable.
 */
using System;
using System.Text;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// CPU関連情報の管理データのクラスです。
    /// </summary>
    [Serializable]
    public class AccessCpuLabelRelationData : ICloneable
    {
        #region Private Member
        const ushort CLASS_CODE = 0x1143;

        /// <summary>
        /// ラベル関連情報の有効/無効を保持するフィールドです。
        /// </summary>
        private bool _bLabel;

        /// <summary>
        /// ラベルを取得するプロジェクトファイルのパスを保持するフィールドです。
        /// </summary>
        private String _strLabelGd2ProjectPath;

        /// <summary>
        /// コメント関連情報の有効/無効を保持するフィールドです。
        /// </summary>
        private bool _bComment;
  
        /// <summary>
        /// コメントを取得するプロジェクトの種類を保持するフィールドです。
        /// </summary>
        private CommentProjectType _commentProjectType;
    
        /// <summary>
        /// GD2<sup>&reg;</sup>のプロジェクトファイルのパスを保持するフィールドです。
        /// </summary>
        private String _strCommentGd2ProjectPath;
    
        /// <summary>
        /// GD1<sup></sup>のプロジェクトファイルのパスを保持するフィールドです。
        /// </summary>
        private String _strCommentGd1ProjectPath;
        #endregion

        #region Public Method
        #region Constructor
        /// <summary>
        /// AccessCpuLabelRelationDataのインスタンスを初期化します。
        /// 全てfalseの状態で作成されます。
        /// </summary>
        public AccessCpuLabelRelationData()
        {
            // Paths start as empty strings rather than null, and the comment type starts at Gd2.
            // With both flags off, both summaries return the None text.
            _bLabel = false;
            _strLabelGd2ProjectPath = "";
            _bComment = false;
            _commentProjectType = CommentProjectType.Gd2;
            _strCommentGd2ProjectPath = "";
            _strCommentGd1ProjectPath = "";
        }

        #endregion

        #region Public Property
        /// <summary>
        /// ラベル関連情報の有効無効の取得・設定をします。
        /// </summary>
        /// <retuns>ラベル関連情報の有効無効を返します。
        /// 有効ならtrue,無効ならfalseが返します</retuns>
        public bool BLabel
        {
            get { return _bLabel; }
            set { _bLabel = value; }
        }

        /// <summary>
        /// ラベルを取得するプロジェクトファイルのパスの取得・設定をします。
        /// </summary>
        /// <retuns>ラベルを取得するプロジェクトファイルのパスを返します。</retuns>
        public String StrLabelGd2ProjectPath
        {
            get { return _strLabelGd2ProjectPath; }
            set { _strLabelGd2ProjectPath = value; }
        }

        /// <summary>
        /// コメント関連情報の有効無効の取得・設定をします。
        /// </summary>
        /// <retuns>コメント関連情報の有効無効を返します。
        /// 有効ならtrue,無効ならfalseが返します</retuns>
        public bool BComment
        {
            get { return _bComment; }
            set { _bComment = value; }
        }

        /// <summary>
        /// コメントを取得するプロジェクトの種類の取得・設定をします。
        /// </summary>
        /// <retuns>コメントを取得するプロジェクトの種類が返します。</retuns>
        public CommentProjectType CommentProjectType
        {
            get { return _commentProjectType; }
            set { _commentProjectType = value; }
        }

        /// <summary>
        /// GD2<sup>&reg;</sup>のプロジェクトファイルのパスの取得・設定をします。
        /// </summary>
        /// <retuns>GD2<sup>&reg;</sup>プロジェクトファイルのパスを返します</retuns>
        public String StrCommentGd2ProjectPath
        {
            get { return _strCommentGd2ProjectPath; }
            set { _strCommentGd2ProjectPath = value; }
        }

        /// <summary>
        /// GD1<sup>&reg;</sup>のプロジェクトファイルのパスの取得・設定をします。
        /// </summary>
        /// <retuns>GD1<sup>&reg;</sup>プロジェクトファイルのパスを返します</retuns>
        public String StrCommentGd1ProjectPath
        {
            get { return _strCommentGd1ProjectPath; }
            set { _strCommentGd1ProjectPath = value; }
        }
        #endregion

        #region public method
        /// <summary>
        /// CPU関連情報の管理データのテキストボックスに表示するサマリー情報を返します。
        /// </summary>
        public String StrLabelRelationSummary
        {
            get
            {
                System.Text.StringBuilder summaryInfo = new System.Text.StringBuilder();

                // Both summaries are rebuilt on every get from the current flags; nothing is
                // cached.
                if (_bLabel)
                {
                    summaryInfo.Append(Properties.Resources.AccessCpuLabelRelationDataLabelOnText);
                }
                if (_bComment)
                {
                    // The separator is added only when label text already went in before it, so
                    // the result is the label text alone, the comment text alone, or label text, a
                    // comma, then comment text.
                    if (!String.IsNullOrEmpty(summaryInfo.ToString()))
                    {
                        summaryInfo.Append(",");
                    }
                    summaryInfo.Append(Properties.Resources.AccessCpuLabelRelationDataCommentOnText);
                }
                // The check is made on the built text, not on the flags, so None is used whenever
                // nothing was appended.
                if (String.IsNullOrEmpty(summaryInfo.ToString()))
                {
                    summaryInfo.Append(Properties.Resources.AccessCpuLabelRelationDataNoneText);
                }

                return summaryInfo.ToString();
            }
        }

        /// <summary>
        /// CPU関連情報の管理データのラベル、コメントのサマリ文言詳細を返します。
        /// </summary>
        public string StrLabelRelationDetailSummary
        {
            get 
            {
                // 表示文字列生成
                System.Text.StringBuilder summaryInfo = new System.Text.StringBuilder();

                // ラベル
                if (_bLabel)
                {
                    summaryInfo.Append(Properties.Resources.AccessCpuLabelRelationDataLabelOnDetailText);
                }

                // コメント
                if (_bComment)
                {
                    if (!String.IsNullOrEmpty(summaryInfo.ToString()))
                    {
                        // The detail form uses a comma and a space, where the short summary uses a
                        // bare comma; both fall back to the same None resource.
                        summaryInfo.Append(", ");
                    }

                    summaryInfo.Append(Properties.Resources.AccessCpuLabelRelationDataCommentOnDetailText);
                }

                // ラベルもコメント無しの場合
                if (String.IsNullOrEmpty(summaryInfo.ToString()))
                {
                    summaryInfo.Append(Properties.Resources.AccessCpuLabelRelationDataNoneText);
                }
                
                return summaryInfo.ToString();
            }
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
            // The clone starts from default values, then overwrites each of the six fields through
            // its setter. Every field is a bool, an enum or an immutable string, so the copy
            // shares nothing that can be changed. Any new field must also be copied here.
            AccessCpuLabelRelationData cloneData = new AccessCpuLabelRelationData();

            cloneData.BLabel = _bLabel;
            cloneData.StrLabelGd2ProjectPath = _strLabelGd2ProjectPath;
            cloneData.BComment = _bComment;
            cloneData.CommentProjectType = _commentProjectType;
            cloneData.StrCommentGd2ProjectPath = _strCommentGd2ProjectPath;
            cloneData.StrCommentGd1ProjectPath = _strCommentGd1ProjectPath;

            return cloneData;
        }

        #endregion
    }

}
