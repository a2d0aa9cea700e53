/*
 * Builds and parses the packets of a unit discovery protocol. Each packet starts with a 28-byte
 * header: a magic value, a big-endian destination IP, reserved bytes and a packet type. Callers
 * fill a buffer with MakeLookupRequest or MakeConfirmRequest and send the returned length.
 * ParseHeader checks a received packet's length, magic value and response bit, then keeps only the
 * type bits, which select ParseLookupResponse or ParseConfirmResponse. Those two read from offset
 * 28 and do not check the header themselves.
 */
using System;

namespace GalleRex.HsDataLoggerUnit
{
    internal class LookupPacket : PacketUtility
    {
        public const int MAGIC = 0;

        public const int RSV1 = 4;

        public const int DST_IP = 8;

        public const int RSV2 = 12;

        public const int PKT_TYPE = 24;

        public const int RSV3 = 26;

        public const int PKT_DATA = 28;


        /// <summary>
        /// The header ends where PKT_DATA begins. Bytes 4–7, 12–23 and 26–27 are reserved.
        /// </summary>
        public const int HEADER_SIZE = 28;

        public const uint MAGIC_VALUE = 0xFCFBFDFA;

        public const ushort PKT_TYPE_RSP_BIT = 0x8000;

        public const ushort PKT_TYPE_TYPE_BITS = 0x7fff;

        public const ushort PKT_TYPE_LOOKUP = 1;

        public const ushort PKT_TYPE_CONFIRM = 2;


        public const int LOOKUP_RSP_MACADDR = 0;

        public const int LOOKUP_RSP_HOSTNAME = 6;

        public const int CONFIRM_REQ_MACADDR = 0;

        public const int CONFIRM_RSP_MACADDR = 0;

        public class Header
        {
            public uint Magic;

            public uint DstIPAddr;

            public ushort PktType;
        };

        public static void MakeHeader(byte[] buf, uint dstIPAddr, ushort pktType)
        {
            // buf must hold at least 28 bytes. Clearing keeps the reserved ranges zero when a
            // buffer is reused.
            Array.Clear(buf, 0, HEADER_SIZE);   //--ゼロクリア

            PutUInt(buf, MAGIC, MAGIC_VALUE);
            // The destination IP is written with the big-endian helper, unlike the magic and type
            // fields.
            PutUIntBE(buf, DST_IP, dstIPAddr);
            PutUShort(buf, PKT_TYPE, pktType);
        }

        public static bool ParseHeader(byte[] buf, int pktLen, Header header)
        {
            if (pktLen < HEADER_SIZE)
            {
                return false;
            }

            header.Magic   = GetUInt(buf, MAGIC, pktLen);
            if (header.Magic != MAGIC_VALUE)
            {
                return false;
            }

            header.DstIPAddr = GetUIntBE(buf, DST_IP, pktLen);
            header.PktType   = GetUShort(buf, PKT_TYPE, pktLen);
            // A value with bit 15 clear, such as 0x0001, returns false. 0x8001 passes and is
            // stored as 1.
            if ((header.PktType & PKT_TYPE_RSP_BIT) == 0)
            {
                return false;
            }
            header.PktType &= PKT_TYPE_TYPE_BITS;

            return true;
        }

        //
        //--LOOKUPパケットの作成・解析
        //
        //--LOOKUP応答パケット
        //   0   LookupPacket Header
        //  28	uint8[6]	Unit MACアドレス
        //  34	Str?		Unit 名称(HostName)	この直後、可変長文字列(128byteまで)が続く
        //   ?  Str?		Unit コメント		この直後、可変長文字列(128byteまで)が続く
        //
        public static int MakeLookupRequest(byte[] buf)
        {
            // Addressed to 0xffffffff. There is no body, so the length is the bare 28-byte header.
            LookupPacket.MakeHeader(buf, 0xffffffff, PKT_TYPE_LOOKUP);
            return HEADER_SIZE;
        }

        public static void ParseLookupResponse(byte[] buf, int pktLen, out string hostName, out string comment,
                                               byte[] macAddr)
        {
            //--大雑把に初期化
            hostName = null;
            comment  = null;

            //--LOOKUP応答は34byte以上
            if (pktLen < (HEADER_SIZE + 6))
            {
                // 28 header bytes plus a 6-byte MAC address make a 34-byte minimum.
                throw new ArgumentOutOfRangeException();
            }

            //--基本情報
            Array.Copy(buf, HEADER_SIZE, macAddr, 0, 6);

            //--レンジチェックはGetStr()で可変長文字列体(128バイトまで)
            int p = HEADER_SIZE + 6;
            // The result of each GetStr is added to p, so the comment is read directly after the
            // host name.
            p += GetStr( buf, p, pktLen, out hostName);   //--Unit名称
            p += GetStr( buf, p, pktLen, out comment );   //--Unitコメント
        }

        //
        //--CONFIRMパケットの作成・解析
        //
        //--CONFIRM送信
        //   0   LookupPacket Header
        //  28	uint8[6]	Unit MACアドレス
        //  34
        //
        public static int MakeConfirmRequest(byte[] buf, uint dstIPAddr, byte[] macAddr)
        {
            MakeHeader(buf, dstIPAddr, PKT_TYPE_CONFIRM);
            // macAddr needs at least 6 bytes and buf at least 34, for a returned length of 34.
            Array.Copy(macAddr, 0, buf, HEADER_SIZE, 6);
            return HEADER_SIZE + 6;
        }

        //--CONFIRM受信
        //   0   LookupPacket Header
        //  28	uint8[6]	Unit MACアドレス
        //  34
        public static void ParseConfirmResponse(byte[] buf, int pktLen, byte[] macAddr)
        {
            if (pktLen < (HEADER_SIZE + 6))
            {
                throw new ArgumentOutOfRangeException();
            }

            Array.Copy(buf, HEADER_SIZE, macAddr, 0, 6);
        }

        public const int MAX_PACKET_SIZE = 1472;
    }
}
