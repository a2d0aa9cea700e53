/*
 * Holds the logging condition: the file type settings and the logging type, which defaults to
 * Always. Clone deep-copies the file type object and keeps a null one as null.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// ロギング条件情報
    /// </summary>
    [Serializable]
    public class LoggingTypeData : ICloneable
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 4378;
        #region Field
        /// <summary>メンバ変数_ファイルタイプ情報</summary>
        private FileTypeData _fileTypeData;
        /// <summary>メンバ変数_ロギング種別</summary>
        private LoggingType _loggingType;
        #endregion
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingTypeData()
        {
            // A fresh FileTypeData is created, so a new object never starts with a null file type.
            _fileTypeData = new FileTypeData();     // ファイルタイプ情報
            _loggingType = LoggingType.Always;      // ロギング種別
        }
        #endregion
        #region Property
        /// <summary>ファイルタイプ情報</summary>
        public FileTypeData FileTypeData
        {
            get { return this._fileTypeData; }
            set { this._fileTypeData = value; }
        }
        /// <summary>ロギング種別</summary>
        public LoggingType LoggingType
        {
            get { return this._loggingType; }
            set { this._loggingType = value; }
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// 複製します
        /// </summary>
        /// <returns>複製されたオブジェクト</returns>
        public object Clone()
        {
            LoggingTypeData ret = new LoggingTypeData();
            // The check lets a null FileTypeData, assigned through the setter, survive cloning as
            // null instead of throwing.
            if (this._fileTypeData != null)
                ret.FileTypeData = (FileTypeData)this._fileTypeData.Clone();
            else
                ret.FileTypeData = null;
            ret.LoggingType = this._loggingType;
            return ret;
        }
        #endregion
    }
}
