/*
 * Stores one recipe record's comment and two attribute flags as a serializable value that Clone
 * can copy. All three are plain read/write properties with no checks, so any string, including
 * null, can be assigned to the comment.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// RecipeRecordDataクラス
    /// </summary>
    [Serializable()]
    public class RecipeRecordData : ICloneable
    {
        /// <summary>
        /// CLASSコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1000;

        /// <summary>
        /// レシピレコードコメント
        /// </summary>
        private string _strRecordComment;

        /// <summary>
        /// 属性設定外フラグ
        /// </summary>
        private bool _bAttributeNotSet;

        /// <summary>
        /// 上書き属性外フラグ
        /// </summary>
        private bool _bAttributeNotOverwritten;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecipeRecordData()
        {
            // The comment starts as an empty string rather than null, so readers get a non-null
            // value until a caller assigns null.
            _strRecordComment = "";
            // Both flags start as false, and Clone later copies whatever values they hold.
            _bAttributeNotSet = false;
            _bAttributeNotOverwritten = false;
        }

        /// <summary>
        /// レシピレコードコメント
        /// </summary>
        public string StrRecordComment
        {
            get
            {
                return this._strRecordComment;
            }
            set
            {
                this._strRecordComment = value;
            }
        }

        /// <summary>
        /// 属性設定外フラグ
        /// </summary>
        public bool BAttributeNotSet
        {
            get
            {
                return this._bAttributeNotSet;
            }
            set
            {
                this._bAttributeNotSet = value;
            }
        }

        /// <summary>
        /// 上書き属性外フラグ
        /// </summary>
        public bool BAttributeNotOverwritten
        {
            get
            {
                return this._bAttributeNotOverwritten;
            }
            set
            {
                this._bAttributeNotOverwritten = value;
            }
        }

        /// <summary>
        /// 複製を作成する
        /// </summary>
        /// <returns>複製されたオブジェクトを格納しているObject</returns>
        public object Clone()
        {
            // Clone starts from a default instance and then overwrites each field, so the copy
            // matches the source. Strings are immutable, so the shared comment reference lets
            // neither object change the other's value.
            RecipeRecordData cloneData = new RecipeRecordData();
            cloneData.StrRecordComment = this._strRecordComment;
            cloneData.BAttributeNotSet = this._bAttributeNotSet;
            cloneData.BAttributeNotOverwritten = this._bAttributeNotOverwritten;
            // The copy is returned as object to satisfy ICloneable, so callers cast it back to
            // RecipeRecordData.
            return cloneData;
        }

    }
}
