/*
 * Holds one snapshot of online-diagnostics buffer figures: the buffer size, a current and maximum
 * buffering count, and a current and maximum usage rate. Every property can be read by any caller
 * but set only from inside the assembly, and the constructor is internal too. Outside code
 * therefore receives instances that the assembly creates and fills, and it cannot change them
 * through these properties. A new instance reads zero in all five values until internal code
 * assigns them.
 */
namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
	/// <summary>オンライン診断 バッファ情報クラス
	/// </summary>
    public class OnlineDiagnosticsBufferInfo
    {
		/// <summary>コンストラクタ
		/// </summary>
        internal OnlineDiagnosticsBufferInfo()
        {
            // All five values start at zero, so an instance that was never filled cannot be told
            // apart from one reporting real zeros.
            this._bufferSize = 0;
            this._bufferingNumberCurrentValue = 0;
            this._bufferingNumberMaxValue = 0;
            this._bufferUsageRateCurrentValue = 0;
            this._bufferUsageRateMaxValue = 0;
        }

        /// <summary>バッファサイズ
        /// </summary>
        public uint BufferSize
        {
            get
            {
                return this._bufferSize;
            }
            internal set
            {
                this._bufferSize = value;
            }
        }
        
        /// <summary>バッファリング個数現在値
        /// </summary>
        public uint BufferingNumberCurrentValue
        {
            get
            {
                return this._bufferingNumberCurrentValue;
            }
            internal set
            {
                this._bufferingNumberCurrentValue = value;
            }
        }

        /// <summary>バッファリング個数最大値
        /// </summary>
        public uint BufferingNumberMaxValue
        {
            get
            {
                return this._bufferingNumberMaxValue;
            }
            internal set
            {
                this._bufferingNumberMaxValue = value;
            }
        }

        /// <summary>バッファ使用率現在値
        /// </summary>
        public ushort BufferUsageRateCurrentValue
        {
            get
            {
                return this._bufferUsageRateCurrentValue;
            }
            internal set
            {
                this._bufferUsageRateCurrentValue = value;
            }
        }

        /// <summary>バッファ使用率最大値
        /// </summary>
        public ushort BufferUsageRateMaxValue
        {
            get
            {
                return this._bufferUsageRateMaxValue;
            }
            internal set
            {
                this._bufferUsageRateMaxValue = value;
            }
        }

        /// <summary>
        /// The size and counts are uint, while the two usage rates below are ushort, so a rate can
        /// hold at most 65535.
        /// </summary>
        private uint _bufferSize;
		private uint _bufferingNumberCurrentValue;
		private uint _bufferingNumberMaxValue;
        private ushort _bufferUsageRateCurrentValue;
        private ushort _bufferUsageRateMaxValue;

	}
}
