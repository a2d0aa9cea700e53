/*
 * Provides the static readers and writers that EtherPacket and FilePacket inherit. They cover
 * little-endian integers of 1, 2, 4 and 8 bytes, a big-endian 4-byte variant, zero-terminated
 * strings in the system default encoding, and 4- or 8-byte alignment. Writers index the array
 * directly and check nothing beyond what array indexing enforces. Readers take an offsetLimit,
 * normally a received or parameter length, and CheckBoundary throws ArgumentOutOfRangeException
 * when a value would extend past it. Matching Put and Get methods use the same byte order, so
 * PutUInt followed by GetUInt returns the value unchanged.
 */
using System;
using System.Text;

// UDPパケットへのデータ書き込み
// UDPパケットからのデータ読み込み
// ユーティリティクラスです。
namespace GalleRex.HsDataLoggerUnit
{
	class PacketUtility
	{
		//---------------------------------------------------------------------
		// パケットバウンダリチェック
		//---------------------------------------------------------------------
		protected static void CheckBoundary(int offset, int offsetLimit, int dataBytes)
		{
			// offsetLimit is an exclusive end. A 4-byte read at 32 with limit 36 passes, because
			// 36 is not above 36, while the same read at 34 throws.
			if( offset + dataBytes > offsetLimit )
			{
				//-------------------------------------------------------------
				// パケットのはるか向こうまで読み込もうとした。
				//-------------------------------------------------------------
				throw new System.ArgumentOutOfRangeException();
			}
		}

		//---------------------------------------------------------------------
		// パケットへの書き込み
		//---------------------------------------------------------------------
		public static void PutByte(byte[] buf, int offset, byte value)
		{
			//-----------------------------------------------------------------
			// 1Byte整数
			//-----------------------------------------------------------------
			buf[offset] = value;
		}

		public static void PutUShort(byte[] buf, int offset, ushort value)
		{
			//-----------------------------------------------------------------
			// 2Byte整数、リトルエンディアン
			//-----------------------------------------------------------------
			buf[offset]   = (byte)( ( value       ) & 0xff);
			// The low byte is written first, so 0x1234 is stored as 0x34 and then 0x12.
			buf[offset+1] = (byte)( ( value >>  8 ) & 0xff);
		}

		public static void PutShort(byte[] buf, int offset, short value)
		{
			//-----------------------------------------------------------------
			// 2Byte整数、リトルエンディアン
			//-----------------------------------------------------------------
			PutUShort(buf, offset, (ushort)value);
		}

		public static void PutUInt(byte[] buf, int offset, uint value)
		{
			//-----------------------------------------------------------------
			// 4Byte整数、リトルエンディアン
			//-----------------------------------------------------------------
			buf[offset]   = (byte)( ( value       ) & 0xff);
			buf[offset+1] = (byte)( ( value >>  8 ) & 0xff);
			buf[offset+2] = (byte)( ( value >> 16 ) & 0xff);
			buf[offset+3] = (byte)( ( value >> 24 ) & 0xff);
		}

		public static void PutInt(byte[] buf, int offset, int value)
		{
			//-----------------------------------------------------------------
			// 4Byte整数、リトルエンディアン
			//-----------------------------------------------------------------
			PutUInt(buf, offset, (uint)value);
		}

		public static void PutUIntBE(byte[] buf, int offset, uint value)
		{
			//-----------------------------------------------------------------
			// 4Byte整数、ビッグエンディアン
			//-----------------------------------------------------------------
			buf[offset]   = (byte)( ( value >> 24 ) & 0xff);
			// This is the reverse order: 0x11223344 is stored as 0x11, 0x22, 0x33, 0x44.
			buf[offset+1] = (byte)( ( value >> 16 ) & 0xff);
			buf[offset+2] = (byte)( ( value >>  8 ) & 0xff);
			buf[offset+3] = (byte)( ( value       ) & 0xff);
		}

		public static void PutULong(byte[] buf, int offset, ulong value)
		{
			//-----------------------------------------------------------------
			// 8Byte整数、リトルエンディアン
			//-----------------------------------------------------------------
			for (int i = 0; i < 8; i++)
			{
				// Each pass stores the lowest byte and then shifts, so eight passes fill bytes
				// offset to offset + 7 in little-endian order.
				buf[offset++] = (byte)( value & 0xff);
				value >>= 8;
			}
		}

		public static void PutLong(byte[] buf, int offset, long value)
		{
			//-----------------------------------------------------------------
			// 8Byte整数、リトルエンディアン
			//-----------------------------------------------------------------
			PutULong(buf, offset, (ulong)value);
		}

		public static int PutStr(byte[] buf, int offset, string s)
		{
			//-----------------------------------------------------------------
			// 文字列、ヌル文字で終端
			//-----------------------------------------------------------------
			// エンコード
			Encoding enc = Encoding.Default;
			// The counted size places the terminator right after the encoded bytes, and the return
			// value includes it, so a 3-byte encoding returns 4. The buffer needs room for both,
			// or an exception is thrown.
			int	encBytes = enc.GetByteCount(s);
			enc.GetBytes(s, 0,	s.Length, buf, offset);
			// ヌル文字で終端
			buf[offset+encBytes] = (byte)0;
			// 戻り値
			return encBytes + 1;
		}

		public static int PaddingBy4(byte[] buf, int offset)
		{
			//-----------------------------------------------------------------
			// 4Byte境界までヌルパディング
			//-----------------------------------------------------------------
			//-------------------------------------------------------------
			// 4Byte境界を計算し、ヌルパディング
			//-------------------------------------------------------------
			int	end = RoundUpBy4(offset);
			// Returns how many zero bytes were written. Offset 18 rounds to 20 and clears 2, while
			// an already aligned offset clears none.
			Array.Clear(buf, offset, end - offset);
			// 戻り値
			return end - offset;
		}

		public static int PaddingBy8(byte[] buf, int offset)
		{
			//-----------------------------------------------------------------
			// 8Byte境界までヌルパディング
			//-----------------------------------------------------------------
			// 8Byte境界を計算し、ヌルパディング
			int	end = RoundUpBy8(offset);
			// Offset 13 rounds to 16, so 3 bytes are cleared.
			Array.Clear(buf, offset, end - offset);
			// 戻り値
			return end - offset;
		}

		//---------------------------------------------------------------------
		// パケットからの読み込み
		//---------------------------------------------------------------------
		public static byte GetByte(byte[] buf, int offset, int offsetLimit)
		{
			//-----------------------------------------------------------------
			// 1Byte整数
			//-----------------------------------------------------------------
			CheckBoundary(offset, offsetLimit, 1);
			return buf[offset];
		}

		public static ushort GetUShort(byte[] buf, int offset, int offsetLimit)
		{
			//-----------------------------------------------------------------
			// 2Byte整数、リトルエンディアン
			//-----------------------------------------------------------------
			UInt32	value;
			CheckBoundary(offset, offsetLimit, 2);
			// Accumulates in 32 bits and truncates to 16; nothing above bit 15 has been set at
			// that point.
			value = (UInt32)buf[offset];
			value |= (UInt32)buf[offset+1] << 8;
			return (UInt16)value;
		}

		/// <summary>
		/// Reinterprets the unsigned value, so 0xFFFF reads back as -1, the inverse of PutShort.
		/// </summary>
		public static short GetShort(byte[] buf, int offset, int offsetLimit)
		{
			//-----------------------------------------------------------------
			// 2Byte整数、リトルエンディアン
			//-----------------------------------------------------------------
			return (Int16)GetUShort(buf, offset, offsetLimit);
		}

		public static uint GetUInt(byte[] buf, int offset, int offsetLimit)
		{
			//-----------------------------------------------------------------
			// 4Byte整数、リトルエンディアン
			//-----------------------------------------------------------------
			UInt32	value;
			CheckBoundary(offset, offsetLimit, 4);
			value = (UInt32)buf[offset];
			value |= (UInt32)buf[offset+1] <<  8;
			value |= (UInt32)buf[offset+2] << 16;
			value |= (UInt32)buf[offset+3] << 24;
			return value;
		}

		public static int GetInt(byte[] buf, int offset, int offsetLimit)
		{
			//-----------------------------------------------------------------
			// 4Byte整数、リトルエンディアン
			//-----------------------------------------------------------------
			return (Int32)GetUInt(buf, offset, offsetLimit);
		}

		public static uint GetUIntBE(byte[] buf, int offset, int offsetLimit)
		{
			//-----------------------------------------------------------------
			// 4Byte整数、ビッグエンディアン
			//-----------------------------------------------------------------
			UInt32	value;
			CheckBoundary(offset, offsetLimit, 4);
			value  = (UInt32)buf[offset] << 24;
			value |= (UInt32)buf[offset+1] << 16;
			value |= (UInt32)buf[offset+2] <<  8;
			value |= (UInt32)buf[offset+3];
			return value;
		}

		public static ulong GetULong(byte[] buf, int offset, int offsetLimit)
		{
			//-----------------------------------------------------------------
			// 8Byte整数、リトルエンディアン
			//-----------------------------------------------------------------
			UInt64	value;
			CheckBoundary(offset, offsetLimit, 8);
			value = 0UL;
			for (int i = 0; i < 8; i++)
			{
				// Byte i lands at bit 8 * i, the inverse of PutULong.
				value |= (UInt64)buf[offset++] << (i * 8);
			}
			return value;
		}

		public static long GetLong(byte[] buf, int offset, int offsetLimit)
		{
			//-----------------------------------------------------------------
			// 8Byte整数、リトルエンディアン
			//-----------------------------------------------------------------
			return (Int64)GetULong(buf, offset, offsetLimit);
		}

		public static int GetStr(byte[] buf, int offset, int offsetLimit, out string s)
		{
			//-----------------------------------------------------------------
			// 文字列、ヌル文字で終端
			//-----------------------------------------------------------------
			// ヌル文字(0)を探す
			int	strLen;
			// The scan stops at the first zero byte or at offsetLimit. Reaching the limit without
			// finding a terminator throws below.
			for (strLen = 0; offset + strLen < offsetLimit; strLen++)
			{
				if (buf[offset + strLen] == 0)
				{
					break;
				}
			}
			if (offset + strLen >= offsetLimit)
			{
				//-------------------------------------------------------------
				// パケットのはるか向こうまで文字列を読み込もうとした。
				// ヌル文字が見つからなかった。
				//-------------------------------------------------------------
				throw new System.ArgumentOutOfRangeException();
			}
			// デコード
			Encoding enc = Encoding.GetEncoding(
				Encoding.Default.CodePage,
				new EncoderReplacementFallback(string.Empty),
				new DecoderReplacementFallback(string.Empty));
			// With empty replacement fallbacks, bytes the code page cannot decode are dropped
			// instead of replaced. The return value counts the terminator, so "ab" followed by a
			// zero returns 3.
			s = enc.GetString(buf, offset, strLen);
			// 戻り値
			return strLen + 1;
		}

		/// <summary>
		/// Adding 3 and clearing the low two bits rounds up to a multiple of 4, so 13 gives 16 and
		/// 16 stays 16.
		/// </summary>
		public static int RoundUpBy4(int offset)
		{
			//-----------------------------------------------------------------
			// 4Byte境界を計算
			//-----------------------------------------------------------------
			return (offset+3) & ~3;
		}

		/// <summary>
		/// Adding 7 and clearing the low three bits rounds up to a multiple of 8, so 9 gives 16.
		/// </summary>
		public static int RoundUpBy8(int offset)
		{
			//-----------------------------------------------------------------
			// 8Byte境界を計算
			//-----------------------------------------------------------------
			return (offset+7) & ~7;
		}
	}
}
