/*
 * Holds the capacity figures of a CompactFlash card for online diagnostics: total size in KB, free
 * space and usage percent. Callers outside the assembly can only read the values, which start at
 * zero and are filled in through the internal setters.
 */
namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
    /// <summary>
    /// CFカード詳細情報構造体
    /// </summary>
    public class OnlineDiagnosticsCompactFlashDetailInfo
    {
        /// <summary>
        /// コンストラクタ。
        /// 各プロパティのデフォルト値を設定する。
        /// </summary>
        internal OnlineDiagnosticsCompactFlashDetailInfo()
        {
            // Zero means no reading has been stored yet; the fields are not computed from one
            // another.
            _totalCapacity = 0;
            _freeCapacity  = 0;
            _usageRate     = 0;
        }

        /// <summary>
        /// 総容量（KB単位）を取得する。
        /// </summary>
        /// <value>総容量（KB単位）</value>
        public uint TotalCapacity
        {
            get { return _totalCapacity; }
            internal set { _totalCapacity = value; }
        }
        private uint _totalCapacity;    //総容量（KB単位）

        /// <summary>
        /// 空き容量を取得する。
        /// </summary>
        /// <value>空き容量</value>
        public uint FreeCapacity
        {
            get { return _freeCapacity; }
            // No check ties this value to TotalCapacity, so whoever sets it must keep the two
            // consistent.
            internal set { _freeCapacity = value; }
        }
        private uint  _freeCapacity;    //空き容量

        /// <summary>
        /// 使用率（%）を取得する。
        /// </summary>
        /// <value>使用率（%）</value>
        public ushort UsageRate
        {
            get { return _usageRate; }
            // A ushort, so any value up to 65535 is accepted; nothing limits it to 100.
            internal set { _usageRate = value; }
        }
        private ushort _usageRate;      //使用率（%）
    }
}
