/*
 * Groups what was read from one CSV file. The record object and the array map are created in the
 * constructor and exposed only through getters, so callers fill them in place. Only the file name
 * can be replaced.
 */
using System.Collections.Generic;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// 読み込んだCSVファイル1つ分(単独項目のレコードと配列項目)
    /// </summary>
    internal class CsvFileInfo
    {
        private string _csvFileName;
        private CsvFileRecordInfo _recordInfo;
        private Dictionary<string, CsvFileRecordArrayInfo> _arrayDataInfoMap;

        internal CsvFileInfo()
        {
            _recordInfo = new CsvFileRecordInfo();
            _arrayDataInfoMap = new Dictionary<string, CsvFileRecordArrayInfo>();
        }

        internal string CsvFileName
        {
            get { return _csvFileName; }
            set { _csvFileName = value; }
        }

        internal CsvFileRecordInfo RecordInfo
        {
            get { return _recordInfo; }
        }

        internal Dictionary<string, CsvFileRecordArrayInfo> ArrayDataInfoMap
        {
            get { return _arrayDataInfoMap; }
        }
    }
}
