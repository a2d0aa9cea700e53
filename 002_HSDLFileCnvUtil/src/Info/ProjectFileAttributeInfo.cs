/*
 * Holds one project file attribute as a pair of strings, a name and a value, set either through
 * the two-argument constructor or through the properties. Clone returns a new instance carrying
 * the same two strings, typed as object.
 */
namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    /// <summary>
    /// プロジェクトファイルの属性情報クラスのＣＬＳ
    /// </summary>
    public class ProjectFileAttributeInfo
    {
        #region 変数の宣言

        /// <summary>
        /// Both fields start empty, so an instance made with the parameterless constructor never
        /// returns null.
        /// </summary>
        private string _name = string.Empty;
        private string _value = string.Empty;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// パラメータ無しコンストラクタ
        /// </summary>
        public ProjectFileAttributeInfo()
        {
        }

        /// <summary>
        /// パラメータ有りコンストラクタ
        /// </summary>
        /// <param name="name">属性名</param>
        /// <param name="value">属性値</param>
        public ProjectFileAttributeInfo(string name, string value)
        {
            // The arguments are stored exactly as given, so passing null here makes Name or Value
            // return null.
            this._name = name;
            this._value = value;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 属性名の取得と設定を行うプロパティ
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 属性値の取得と設定を行うプロパティ
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion

        #region パブリック関数

        /// <summary>
        /// プロジェクトファイルの属性情報クラスのクローンのインスタンス
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // Callers need to cast the result back to ProjectFileAttributeInfo.
            var tInfo = new ProjectFileAttributeInfo
            {
                Name = this._name,
                Value = this._value
            };
 
            return tInfo;
        }

        #endregion
    }
}
