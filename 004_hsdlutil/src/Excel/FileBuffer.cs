/*
 * Adds sector-level access on top of WorkBuffer's byte-level reads and writes, for a file laid out
 * as a 0x200-byte header followed by fixed-size sectors. Each sector-based method converts a
 * sector ID plus an in-sector byte offset into an absolute buffer offset through
 * CulcOffsetByteFromSectorAndOffsetByte. It then delegates to the inherited GetInt, SetInt or
 * SetBytes. The four static negative values mark special entries in sector ID tables. The chain
 * and clear helpers write these values as 4-byte little-endian integers. When the buffer comes
 * from the byte-array constructor, the sector sizes stay 0 until SetSectorSize is called, and
 * every sector method depends on them.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Excel
{
    /// <summary>
    /// ファイル操作用バッファクラス
    /// </summary>
    internal class FileBuffer : WorkBuffer
    {
        #region フィールド

        /// <summary>大容量セクタのサイズ</summary>
        public int _nFileSectorSize;
        /// <summary>小容量セクタのサイズ</summary>
        public int _nShortSectorSize;
        /// <summary>大容量セクタあたりの数</summary>
        public int _nFileSectPerSector;
        /// <summary>大容量セクタあたりの数-1</summary>
        public int _nFileSectPerSector1;

        /// <summary>入力ブロック情報の位置指定用のマイナスの数</summary>
        public static int _DIFSECT = -4;              // FATDIF
        /// <summary>FAT管理専用ブロックの位置指定用のマイナスの数</summary>
        public static int _FATSECT = -3;              // FATFAT
        /// <summary>リンクの終了を表すマイナスの数</summary>
        public static int _ENDOFCHAIN = -2;           // FATEOC
        /// <summary>大容量ブロックの空き状況を表すマイナスの数</summary>
        public static int _FREESECT = -1;             // FATFREE
        #endregion //フィールド
        #region パブリック メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="srcBuff">バッファとするバイト列</param>    
        public FileBuffer(
            byte[] srcBuff
        ) : base(srcBuff)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="size">バッファサイズ</param>
        /// <param name="nFileSectorSize">大容量セクタサイズ</param>
        /// <param name="nShortSectorSize">小容量セクタサイズ</param>
        public FileBuffer(
            int size,
            int nFileSectorSize,
            int nShortSectorSize
        ) : base(size)
        {
            // The sizes are set here so this buffer is ready for sector arithmetic as soon as it
            // is built.
            SetSectorSize(nFileSectorSize, nShortSectorSize);
        }

        /// <summary>
        /// バイト数からセクタ数を算出
        /// </summary>
        /// <param name="nByte">バイト数</param>
        /// <returns>セクタ数</returns>
        public int byte2sect(
            int nByte
        )
        {
            // Rounds up, so a partial sector counts as a whole one. For example, 1000 bytes with
            // 512-byte sectors gives (1000 + 511) / 512 = 2. With a sector size of 0 the division
            // throws.
            int nSect = (nByte + _nFileSectorSize - 1) / _nFileSectorSize;
            return nSect;
        }

        /// <summary>
        /// セクタＩＤクリア
        /// </summary>
        /// <param name="offsetByte">開始位置</param>
        /// <param name="count">個数</param>
        public void ClearSectID(
            int offsetByte,
            int count
        )
        {
            // Marks count consecutive 4-byte ID slots as free (-1), starting at an absolute byte
            // offset. A count of 0 or less writes nothing.
            for (int i = 0; i < count; ++i)
            {
                SetInt(offsetByte + (i * 4), _FREESECT);
            }
        }

        /// <summary>
        /// セクタＩＤとオフセットバイト指定から絶対位置のオフセットバイトを算出
        /// </summary>
        /// <param name="sectID">セクタＩＤ</param>
        /// <param name="offsetSect">オフセット</param>
        /// <returns>セクタＩＤとオフセットバイト指定から算出した絶対位置のオフセットバイト</returns>
        public int CulcOffsetByteFromSectorAndOffsetByte(
            int sectID,
            int offsetSect
        )
        {
            // Negative IDs are the special chain markers, not real sectors. Asking for their
            // position raises an ExcelFileException with library code 0x0005.
            if (sectID < 0)
            {
                throw new ExcelFileException(new ExcelFileError(0x0005));
            }
            // Sector 0 starts right after the 0x200-byte header. For example, with 512-byte
            // sectors, sector 2 at in-sector offset 8 is 512 + 1024 + 8 = 1544.
            int offsetByte = 0x0200 + sect2byte(sectID) + offsetSect;
            return offsetByte;
        }

        /// <summary>
        /// セクタＩＤとオフセットバイト指定から絶対位置の整数値を取得
        /// </summary>
        /// <param name="sectID">セクタＩＤ</param>
        /// <param name="offsetSect">オフセット</param>
        /// <returns>整数値</returns>
        public int GetInt(
            int sectID,
            int offsetSect
        )
        {
            int offsetByte = CulcOffsetByteFromSectorAndOffsetByte(sectID, offsetSect);
            // A single-argument call resolves to WorkBuffer's absolute-offset GetInt, not to this
            // overload.
            int ret = this.GetInt(offsetByte);
            return ret;
        }

        /// <summary>
        /// 整数値配列取得
        /// </summary>
        /// <param name="result">結果格納配列</param>
        /// <param name="start">開始位置</param>
        /// <param name="offsetByte">オフセットバイト</param>
        /// <param name="size">個数</param>
        public void GetIntArray(
            int[] result,
            int start,
            int offsetByte,
            int size
        )
        {
            // Reads size little-endian integers from consecutive 4-byte slots into result,
            // starting at index start. The result array must have room for start + size entries.
            for (int i = 0; i < size; ++i)
            {
                result[start++] = GetInt(offsetByte + (i * 4));
            }
        }

        /// <summary>
        /// セクタＩＤとオフセットバイト指定から絶対位置の整数値配列を取得
        /// </summary>
        /// <param name="result">結果格納配列</param>
        /// <param name="start">開始位置</param>
        /// <param name="sectID">セクタＩＤ</param>
        /// <param name="offsetSect">オフセットセクタ</param>
        /// <param name="size">個数</param>
        public void GetIntArray(
            int[] result,
            int start,
            int sectID,
            int offsetSect,
            int size
        )
        {
            // Same as the absolute-offset overload, after converting the sector coordinates.
            int offsetByte = CulcOffsetByteFromSectorAndOffsetByte(sectID, offsetSect);
            GetIntArray(result, start, offsetByte, size);
        }

        /// <summary>
        /// セクタバイト列取得
        /// </summary>
        /// <param name="sectID">セクタＩＤ</param>
        /// <returns>バイト列</returns>
        public byte[] GetSectBytes(int sectID)
        {
            // Returns a copy of one full sector, so changes to the returned array do not reach the
            // buffer.
            byte[] buff = new byte[_nFileSectorSize];
            int offsetByte = CulcOffsetByteFromSectorAndOffsetByte(sectID, 0);
            System.Array.Copy(_InnerBuff, offsetByte, buff, 0, _nFileSectorSize);
            return buff;
        }

        /// <summary>
        /// セクタ数からバイト数を算出
        /// </summary>
        /// <param name="sectCount">セクタ数</param>
        /// <returns>バイト数</returns>
        public int sect2byte(
            int sectCount
        )
        {
            // No rounding here; this is the inverse of byte2sect only for whole sectors.
            int nByte = sectCount * _nFileSectorSize;
            return nByte;
        }

        /// <summary>
        /// 小容量セクタ数からバイト数を算出
        /// </summary>
        /// <param name="sectCount">小容量セクタ数</param>
        /// <returns>バイト数</returns>	
        public int shortSect2byte(
            int sectCount
        )
        {
            // For example, 3 short sectors with a short-sector size of 64 give 192 bytes.
            int nByte = sectCount * _nShortSectorSize;
            return nByte;
        }

        /// <summary>
        /// バイト列設定
        /// </summary>
        /// <param name="sectID">セクタＩＤ</param>
        /// <param name="offsetSect">オフセット</param>
        /// <param name="srcBuff">バイト列</param>
        public void SetBytes(
            int sectID,
            int offsetSect,
            byte[] srcBuff
        )
        {
            int offsetByte = CulcOffsetByteFromSectorAndOffsetByte(sectID, offsetSect);
            SetBytes(offsetByte, srcBuff);
        }

        /// <summary>
        /// セクタＩＤ設定
        /// </summary>
        /// <param name="sectWrite">セクタＩＤ</param>
        /// <param name="sectID">開始セクタＩＤ</param>
        /// <param name="count">個数</param>
        public void SetSectIDChain(
            int sectWrite,
            int sectID,
            int count
        )
        {
            // A non-positive count leaves the table untouched.
            if (count <= 0)
            {
                return;
            }

            // Inside table sector sectWrite, entry sectID sits at byte sectID * 4. Each entry gets
            // the next ID and the last entry gets ENDOFCHAIN. For example, sectID 3 and count 3
            // write 4, 5, -2 into entries 3, 4 and 5, which links sectors 3 to 4 to 5 and then
            // ends the chain.
            int countID = count - 1;
            int offsetByte = CulcOffsetByteFromSectorAndOffsetByte(sectWrite, sectID * 4);
            SetSectIDList(offsetByte, sectID + 1, countID);
            this.SetInt(offsetByte + (countID * 4), _ENDOFCHAIN);
        }

        /// <summary>
        /// セクタID一覧設定					
        /// </summary>
        /// <param name="offsetByte">開始オフセット</param>
        /// <param name="sectID">開始セクタＩＤ</param>
        /// <param name="count">個数</param>
        public void SetSectIDList(
            int offsetByte,
            int sectID,
            int count
        )
        {
            // Writes sectID, sectID + 1, and so on into consecutive 4-byte slots starting at the
            // absolute offset.
            for (int i = 0; i < count; ++i)
            {
                SetInt(offsetByte + (i * 4), sectID + i);
            }
        }

        /// <summary>
        /// セクタサイズの設定
        /// </summary>
        /// <param name="nFileSectorSize">大容量セクタサイズ</param>
        /// <param name="nShortSectorSize">小容量セクタサイズ</param>
        public void SetSectorSize(
            int nFileSectorSize,
            int nShortSectorSize
        )
        {
            _nFileSectorSize = nFileSectorSize;
            _nShortSectorSize = nShortSectorSize;
            // The number of 4-byte IDs one sector holds, for example 512 / 4 = 128, so the derived
            // field below is 127.
            _nFileSectPerSector = _nFileSectorSize / 4;
            _nFileSectPerSector1 = _nFileSectPerSector - 1;
        }
        #endregion //パブリック メソッド
    }
}
