/*
 * Wraps a byte array and reads and writes little-endian 8-, 16- and 32-bit values at absolute byte
 * offsets. It also has helpers for BIFF records, which start with a 4-byte header whose bytes 2
 * and 3 hold the data length. FileBuffer derives from this class and builds its sector addressing
 * on GetInt and SetInt. None of the methods check bounds. Offsets past the array end surface as
 * exceptions from array indexing or Array.Copy.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Excel
{
    /// <summary>
    /// 作業バッファクラス
    /// </summary>
    internal class WorkBuffer
    {
        #region フィールド

        /// <summary>
        /// Holds all data. It is shared by reference with the array passed to the constructor and
        /// with callers of GetBytes().
        /// </summary>
        protected byte[] _InnerBuff;
        #endregion //フィールド
        #region パブリック メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="srcBuff">元となるバッファ</param>
        public WorkBuffer(
            byte[] srcBuff)
        {
            // Stores the reference without copying, so writes through this buffer change the
            // caller's array.
            _InnerBuff = srcBuff;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="size">サイズ</param>
        public WorkBuffer(
            int size)
        {
            _InnerBuff = new byte[size];
        }

        /// <summary>
        /// バイト列比較
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <param name="src">比較するバイト列</param>
        /// <returns>比較結果（0:同じ、それ以外：最初に違った値の差）</returns>
        public int CompareBytes(
            int offsetByte,
            byte[] src
        )
        {
            // Returns src byte minus buffer byte at the first mismatch, so the sign shows which
            // side is larger. For example, src 0x09 against buffer 0x08 gives 1. An empty src
            // returns 0.
            for (int i = 0; i < src.Length; ++i)
            {
                int iOne = src[i] - _InnerBuff[offsetByte + i];
                if (iOne != 0)
                {
                    return iOne;
                }
            }
            return 0;
        }

        /// <summary>
        /// バイト列コピー
        /// </summary>
        /// <param name="offsetByteDst">出力先開始オフセット</param>
        /// <param name="srcBytes">元となるバイト行</param>
        /// <param name="offsetByteSrc">元となる開始オフセット</param>
        /// <param name="size">サイズ</param>
        public void CopyBytes(
            int offsetByteDst,
            byte[] srcBytes,
            int offsetByteSrc,
            int size)
        {
            // Copies into this buffer at offsetByteDst; the source array is only read.
            System.Array.Copy(srcBytes, offsetByteSrc, _InnerBuff, offsetByteDst, size);
        }

        /// <summary>
        /// バイト列コピー
        /// </summary>
        /// <param name="offsetByteDst">出力先開始オフセット</param>
        /// <param name="srcBuffer">元となるバッファ</param>
        /// <param name="offsetByteSrc">元となる開始オフセット</param>
        /// <param name="size">サイズ</param>
        public void CopyBytes(
            int offsetByteDst,
            WorkBuffer srcBuffer,
            int offsetByteSrc,
            int size)
        {
            // Copying between two WorkBuffers reads the other instance's protected array directly,
            // which is allowed because both are WorkBuffers.
            System.Array.Copy(srcBuffer._InnerBuff, offsetByteSrc, _InnerBuff, offsetByteDst, size);
        }

        /// <summary>
        /// BIFFレコードの次のレコード開始オフセット取得
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <returns>次のレコードのオフセットバイト</returns>
        public int GetBiffNextRecordOffset(
            int offsetByte
        )
        {
            // For example, a record at 100 whose length field is 10 has a whole size of 14, so the
            // next record starts at 114.
            offsetByte += GetBiffRecordWholeSize(offsetByte);
            return offsetByte;
        }

        /// <summary>
        /// BIFFレコードのデータサイズ取得
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <returns>BIFFレコードのデータサイズ</returns>
        public int GetBiffRecordDataSize(
            int offsetByte
        )
        {
            // The length is the unsigned 16-bit little-endian value after the 2-byte record type,
            // so it ranges from 0 to 65535.
            int dataSize = GetShort(offsetByte + 2);
            return dataSize;
        }

        /// <summary>
        /// BIFFレコードの全体サイズ取得
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <returns>BIFFレコードの全体サイズ</returns>
        public int GetBiffRecordWholeSize(
            int offsetByte
        )
        {
            // Adds the 4 header bytes: 2 for the type and 2 for the length.
            int dataSize = GetBiffRecordDataSize(offsetByte) + 4;
            return dataSize;
        }

        /// <summary>
        /// バイト取得
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <returns>バイト</returns>
        public byte GetByte(
            int offsetByte
        )
        {
            return _InnerBuff[offsetByte];
        }

        /// <summary>
        /// バイト列取得
        /// </summary>
        /// <returns>バイト列</returns>
        public byte[] GetBytes()
        {
            // Returns the internal array itself, not a copy.
            return _InnerBuff;
        }

        /// <summary>
        /// バイト列取得
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <param name="size">サイズ</param>
        /// <returns>バイト列</returns>
        public byte[] GetBytes(
            int offsetByte,
            int size
        )
        {
            // Copies the range, unlike the parameterless overload.
            byte[] buff = new byte[size];
            System.Array.Copy(_InnerBuff, offsetByte, buff, 0, size);
            return buff;
        }

        /// <summary>
        /// 整数値取得
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <returns>整数値</returns>
        public int GetInt(
            int offsetByte
        )
        {
            // Combines four bytes, least significant first, into an unsigned value.
            uint ret = (uint)(_InnerBuff[offsetByte]
                        | ((uint)_InnerBuff[offsetByte + 1]) << 8
                        | ((uint)_InnerBuff[offsetByte + 2]) << 16
                        | ((uint)_InnerBuff[offsetByte + 3]) << 24);
            // Values with the top bit clear are returned as they are. Otherwise, two's complement
            // is undone by hand. For example, bytes FE FF FF FF give 0xFFFFFFFE, then 0xFFFFFFFF -
            // 0xFFFFFFFE = 1, and -1 - 1 = -2, which is the chain-end marker.
            if ((ret & 0x80000000U) == 0)
            {
                return (int)ret;
            }
            ret = 0xffffffff - ret;
            return -(int)ret - 1;
        }

        /// <summary>
        /// 長さ取得
        /// </summary>
        /// <returns>長さ</returns>
        public int GetLength()
        {
            return _InnerBuff.Length;
        }

        /// <summary>
        /// Ｓ整数値取得
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <returns>s整数値</returns>
        public int GetShort(
            int offsetByte
        )
        {
            // Unsigned: bytes FF FF read as 65535, not -1.
            int ret = _InnerBuff[offsetByte]
                        | (_InnerBuff[offsetByte + 1] << 8);
            return ret;
        }

        /// <summary>
        /// BIFFレコードのデータサイズ設定
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <param name="sizeData">BIFFレコードのデータサイズ</param>
        public void SetBiffRecordDataSize(
            int offsetByte,
            int sizeData
        )
        {
            // Updates only the length field and leaves the record type untouched.
            SetShort(offsetByte + 2, sizeData);
        }

        /// <summary>
        /// バイト設定
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <param name="value">値</param>
        public void SetByte(
            int offsetByte,
            int value
        )
        {
            // Only the low 8 bits of value are kept.
            _InnerBuff[offsetByte] = (byte)(value & 0xff);
        }

        /// <summary>
        /// バイト列設定
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <param name="srcBuff">バイト列</param>
        public void SetBytes(int offsetByte, byte[] srcBuff)
        {
            // Writes the whole of srcBuff starting at offsetByte.
            System.Array.Copy(srcBuff, 0, _InnerBuff, offsetByte, srcBuff.Length);
        }

        /// <summary>
        /// 整数値設定
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <param name="value">整数値</param>
        public void SetInt(
            int offsetByte,
            int value
        )
        {
            // Least significant byte first, so -2 is written as FE FF FF FF and GetInt reads it
            // back as -2.
            _InnerBuff[offsetByte + 0] = (byte)(value & 0xff);
            _InnerBuff[offsetByte + 1] = (byte)((value >> 8) & 0xff);
            _InnerBuff[offsetByte + 2] = (byte)((value >> 16) & 0xff);
            _InnerBuff[offsetByte + 3] = (byte)((value >> 24) & 0xff);
        }

        /// <summary>
        /// Ｓ整数値設定
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <param name="value">整数値</param>
        public void SetShort(
            int offsetByte,
            int value
        )
        {
            // Only the low 16 bits are written; higher bits of value are dropped.
            _InnerBuff[offsetByte + 0] = (byte)(value & 0xff);
            _InnerBuff[offsetByte + 1] = (byte)((value >> 8) & 0xff);
        }
        #endregion //パブリック メソッド
    }
}
