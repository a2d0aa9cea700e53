/*
 * Plain data holders used inside this library: one holds product information text that starts
 * empty, one holds a fixed-size array for CPU information, and one holds a CSV header list with
 * its list of records. Their constructors and setters are internal, so only code in this assembly
 * creates and fills them, while other code can only read the public ones.
 */
using System.Collections.Generic;
using C1.Win.C1FlexGrid;

#region QD76~80対応
#region "オンライン診断"
// オンライン診断情報取得Format判定追加対応
namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// オンライン診断製品情報を表すクラス
    /// </summary>
    public class OnlineDiagnosticsProductInfo
    {
        private string _productInformation;

        internal OnlineDiagnosticsProductInfo()
        {
            // Starts as an empty string rather than null, so a reader gets a usable value before
            // the setter runs.
            _productInformation = string.Empty;
        }

        /// <summary>
        /// 機器の製品情報を取得・設定します。
        /// </summary>
        public string ProductInformation
        {
            get { return _productInformation; }
            internal set { _productInformation = value; }
        }
    };
    
    /// <summary>
    /// オンライン診断CPU情報データを表すクラス
    /// </summary>
    public class OnlineDiagnosticsCpuInfo
    {
        private OnlineDiagnosticsCpuDataInfo[] _dataInfoArray;
        
        internal OnlineDiagnosticsCpuInfo()
        {
            // Allocates 64 elements, each left at its type's default until filled; the internal
            // setter can replace the array with one of any length.
            _dataInfoArray = new OnlineDiagnosticsCpuDataInfo[64]; 
        }
            
        /// <summary>
        /// 機器のCPU情報一覧を取得・設定します。
        /// </summary>
        public OnlineDiagnosticsCpuDataInfo[] DataInfoArray
        {
            get { return _dataInfoArray; }
            internal set { _dataInfoArray = value; }
        }
    };
}
#endregion

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CSV管理用データ構造
    /// </summary>
    internal class CsvFileRecordArrayInfo
    {
        private List<string> _headerList;
        private List<CsvFileRecordInfo> _recordInfoList;

        internal CsvFileRecordArrayInfo()
        {
            _headerList = new List<string>();
            _recordInfoList = new List<CsvFileRecordInfo>();
        }

        /// <summary>
        /// There is no setter, but the list it returns can be changed, so callers add headers to
        /// this same instance.
        /// </summary>
        internal List<string> HeaderList
        {
            get { return _headerList; }
        }
        internal List<CsvFileRecordInfo> RecordInfoList
        {
            get { return _recordInfoList; }
        }

    };
}
#endregion
