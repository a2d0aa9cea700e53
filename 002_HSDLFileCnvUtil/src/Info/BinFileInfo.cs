/*
 * Holds a binary file's header values (file ID, format version, format type, model name) together
 * with its data logging and event history information. Clone makes a copy of all of it. The scalar
 * values are copied directly. The two logging objects are copied through their own Clone methods,
 * and a null logging object stays null in the copy.
 */
using System;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    /// <summary>
    /// バイナリファイル情報クラス
    /// </summary>
    public class BinFileInfo: ICloneable
    {

        /// <summary>
        ///　ファイルID
        /// </summary>
        private string _fileId = string.Empty;

        /// <summary>
        ///　ファイルの形式のバージョン
        /// </summary>
        private byte _fileVersion;

        /// <summary>
        ///　ファイルの形式
        /// </summary>
        private byte _fileType;

        /// <summary>
        ///　型名
        /// </summary>
        private string _modelName = string.Empty;


        /// <summary>
        /// データログ情報
        /// </summary>
        private DataLoggingInfo _dataLoggingInfo = new DataLoggingInfo();

        /// <summary>
        /// イベント履歴情報
        /// </summary>
        private EventLoggingInfo _eventLoggingInfo = new EventLoggingInfo();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BinFileInfo()
        {

        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public string FileId
        {
            get { return _fileId; }
            set { _fileId = value; }
        }
        public byte FileVersion
        {
            get { return _fileVersion; }
            set { _fileVersion = value; }
        }
        public byte FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }
        public string ModelName
        {
            get { return _modelName; }
            set { _modelName = value; }
        }


        /// <summary>
        /// Starts as a new instance but can be set to null, and Clone keeps that null.
        /// </summary>
        public DataLoggingInfo DataLoggingInfo
        {
            get { return _dataLoggingInfo; }
            set { _dataLoggingInfo = value; }
        }

        public EventLoggingInfo EventLoggingInfo
        {
            get { return _eventLoggingInfo; }
            set { _eventLoggingInfo = value; }
        }

        #region ICloneable メンバ

        /// <summary>
        ///　オブジェクトをクローンします。
        /// </summary>
        public object Clone()
        {
            // The new instance starts with its own default logging objects, and the branches below
            // either replace them or set them to null.
            BinFileInfo obj = new BinFileInfo();


            // Strings are immutable and bytes are values, so plain assignment is enough for these
            // four fields.
            obj.FileId = _fileId;
            obj.FileVersion = _fileVersion;
            obj.FileType = _fileType;
            obj.ModelName = _modelName;

            // Assigning null explicitly keeps the copy from holding the constructor's default
            // instance when the source has none.
            if (_dataLoggingInfo != null)
            {
                obj.DataLoggingInfo = (DataLoggingInfo)_dataLoggingInfo.Clone();
            }
            else
            {
                obj.DataLoggingInfo = null;
            }

            // The event history is handled the same way as the data logging: it is cloned when
            // present and set to null otherwise.
            if (_eventLoggingInfo != null)
            {
                obj.EventLoggingInfo = (EventLoggingInfo)_eventLoggingInfo.Clone();
            }
            else
            {
                obj.EventLoggingInfo = null;
            }

            return obj;
        }

        #endregion


    }
}
