/*
 * Holds one element entry of a global variable: a name, a data type string, a device name string
 * and two integers for struct data type and nesting depth. All five values are fixed in the
 * constructor and read back through getters. In CHSDLDZClientManager.GetGlobalVariableDataList the
 * name, data type and device come straight from a DZLabel, and both integers are passed as 0, so
 * each label appears as one entry with depth 0. Nothing here checks the values, so nulls and any
 * integer are kept as given.
 */
namespace GalleRex.QD81DL96.HSDLLabel
{
    /// <summary>
    /// メンバ変数情報
    /// </summary>
    public class LabelDZClientGlobalVariableElementData
    {
        private string _strName;
        private string _strDataType;
        private string _strMelsecDeviceName;
        private int _lStructDataType;
        private int _lNodeDepth;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strName">変数名</param>
        /// <param name="strDataType">データ型</param>
        /// <param name="strMelsecDeviceName">デバイス名</param>
        /// <param name="lStructDataType">構造体メンバのデータ型</param>
        /// <param name="lNodeDepth">構造体メンバの入れ子の階層</param>
        public LabelDZClientGlobalVariableElementData(string strName, string strDataType, string strMelsecDeviceName, int lStructDataType, int lNodeDepth)
        {
            _strName = strName;
            _strDataType = strDataType;
            _strMelsecDeviceName = strMelsecDeviceName;
            _lStructDataType = lStructDataType;
            _lNodeDepth = lNodeDepth;
        }

        /// <summary>
        /// 変数名
        /// </summary>
        /// <returns></returns>
        public string GetStrName()
        {
            return _strName;
        }

        /// <summary>
        /// データ型
        /// </summary>
        /// <returns></returns>
        public string GetStrDataType()
        {
            return _strDataType;
        }

        /// <summary>
        /// デバイス名
        /// </summary>
        /// <returns></returns>
        public string GetStrMelsecDeviceName()
        {
            return _strMelsecDeviceName;
        }

        /// <summary>
        /// 構造体メンバのデータ型
        /// </summary>
        /// <returns></returns>
        public int GetLStructDataType()
        {
            return _lStructDataType;
        }

        /// <summary>
        /// 構造体メンバの入れ子の階層
        /// </summary>
        /// <returns></returns>
        public int GetLNodeDepth()
        {
            return _lNodeDepth;
        }
    }
}
