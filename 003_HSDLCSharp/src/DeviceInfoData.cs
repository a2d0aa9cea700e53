namespace GalleRex.QD81DL96.HSDLLabel
{
    /// <summary>
    /// デバイス情報
    /// </summary>
    public class DeviceInfoData
    {
        /// <summary>
        /// Set only by the constructor and never changed afterwards. No value is checked, so a null
        /// device string or a zero or negative base or count is kept as passed.
        /// </summary>
        private string _strDevice;
        private int _iBase;
        private int _iDeviceCount;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strDevice">デバイス文字列</param>
        /// <param name="iBase">基数</param>
        /// <param name="iDeviceCount">デバイス数</param>
        public DeviceInfoData(string strDevice, int iBase, int iDeviceCount)
        {
            _strDevice = strDevice;
            _iBase = iBase;
            _iDeviceCount = iDeviceCount;
        }

        /// <summary>
        /// デバイス文字列
        /// </summary>
        /// <returns>デバイス文字列</returns>
        public string GetStrDevice()
        {
            return _strDevice;
        }

        /// <summary>
        /// 基数
        /// </summary>
        /// <returns>基数</returns>
        public int GetIBase()
        {
            // Returns the base unchanged. No range is enforced here.
            return _iBase;
        }

        /// <summary>
        /// デバイス数
        /// </summary>
        /// <returns>デバイス数</returns>
        public int GetIDeviceCount()
        {
            return _iDeviceCount;
        }
    }
}
