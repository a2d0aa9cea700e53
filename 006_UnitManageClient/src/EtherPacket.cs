/*
 * Builds and parses the two packet formats used to talk to the unit: command packets and
 * data-distribution packets. Each format has a 36-byte header followed by a payload, and each uses
 * its own magic value. Every Make method writes its payload first and then calls MakeHeader or
 * MakeDstrbHeader, which clear and fill only bytes 0 to 35, so the payload written earlier stays
 * intact. Each Make method returns the number of bytes to send. Parse methods take the received
 * length as the read limit, and the inherited PacketUtility readers throw
 * ArgumentOutOfRangeException when a field would run past it. All multi-byte fields are
 * little-endian.
 */
using System;

// HS-DataLoggerユニットのEtherパケット
namespace GalleRex.HsDataLoggerUnit
{
	class EtherPacket : PacketUtility
	{
		//---------------------------------------------------------------------
		// パケットのデータ構造
		//---------------------------------------------------------------------
		//	マジック				00～03
		//	予約					04～07
		//	相手IPアドレス			08～11
		//	予約					12～23
		//	シーケンス番号			24～27
		//	パケット種別			28～29
		//	パケット状態			30～31
		//	予約					32～35
		//								
		//	パケットデータ			36～
		//
		//---------------------------------------------------------------------
		public const int	MAGIC				= 0;
		/// <summary>
		/// Offsets count from the start of the buffer. The reserved gaps are zero because the
		/// header builder clears all HDR_LEN bytes before writing. PKT_DATA equals HDR_LEN, so
		/// every payload offset below is added to 36.
		/// </summary>
		public const int	RSV1				= 4;
		public const int	DST_IP				= 8;
		public const int	RSV2				= 12;
		public const int	SEQ_NO				= 24;
		public const int	PKT_TYPE			= 28;
		public const int	PKT_STS				= 30;
		public const int	RSV3				= 32;
		public const int	PKT_DATA			= 36;
		public const int	HDR_LEN				= 36;
		//---------------------------------------------------------------------
		// パケットの仕様範囲
		//---------------------------------------------------------------------
		public const uint	MAGIC_VALUE			= 0xfafdfbfc;
		/// <summary>
		/// All payload maxima below are derived from this 1472-byte upper bound. The smallest
		/// packet is a bare header, because MIN_PKT_LEN equals the header size.
		/// </summary>
		public const int	MAX_PKT_LEN			= 1472;
		public const int	MIN_PKT_LEN			= 36;
		/// <summary>
		/// MakeLookupRequest writes this same all-ones value as its peer address.
		/// </summary>
		public const uint	BROADCAST_IP_ADDR	= 0xffffffff;	// ブロードキャスト宛先IP
		//---------------------------------------------------------------------
		// パケットの種別
		//---------------------------------------------------------------------
		public const ushort	PKT_TYPE_RSP_BIT	= 0x8000;
		/// <summary>
		/// Bit 15 marks a response and the low 15 bits hold the request code. For example, 0x8002
		/// &amp; 0x7fff = 2, which is a connect.
		/// </summary>
		public const ushort PKT_TYPE_TYPE_BITS	= 0x7fff;
		//									//	要求	応答
		public const ushort PKT_TYPE_NOP		= 0;	//	○	○
		public const ushort PKT_TYPE_LOOKUP		= 1;	//	○	×
		public const ushort PKT_TYPE_CONNECT	= 2;	//	○	○
		public const ushort PKT_TYPE_DISCONNECT	= 3;	//	○	○
		public const ushort PKT_TYPE_USERDEF	= 4;	//	○	○
		//
		public const ushort PKT_TYPE_LOOKUP_RSP		= PKT_TYPE_LOOKUP	 | PKT_TYPE_RSP_BIT;
		/// <summary>
		/// Each response code is its request code with bit 15 set, so connect 2 becomes 0x8002.
		/// </summary>
		public const ushort PKT_TYPE_CONNECT_RSP	= PKT_TYPE_CONNECT	 | PKT_TYPE_RSP_BIT;
		public const ushort PKT_TYPE_DISCONNECT_RSP	= PKT_TYPE_DISCONNECT| PKT_TYPE_RSP_BIT;
		public const ushort PKT_TYPE_USERDEF_RSP	= PKT_TYPE_USERDEF	 | PKT_TYPE_RSP_BIT;
		//---------------------------------------------------------------------
		// パケットの状態
		//---------------------------------------------------------------------
		public const short	PKT_STS_OK			= 0;
		/// <summary>
		/// PktStatus is a signed 16-bit field where zero means success and failures are negative.
		/// For example, -1 is sent as 0xFFFF through PutShort.
		/// </summary>
		public const short	PKT_STS_ERROR		= -1;
		public const short	PKT_STS_UNSUPP		= -2;
		public const short	PKT_STS_INVLD		= -3;
		//---------------------------------------------------------------------
		// 接続要求応答パケット、パケットデータ
		//---------------------------------------------------------------------
		// 要求パケットのパケットデータ
		public const int	CONNECT_REQ_DSTRB_PORT		=  0;
		/// <summary>
		/// Payload of a connect request, relative to PKT_DATA: the distribution port at 0 to 1,
		/// reserved bytes from 2 to 15, and the user name from 16. In absolute terms these are 36,
		/// 38 and 52, the literals MakeConnectRequest uses.
		/// </summary>
		public const int	CONNECT_REQ_RSV				=  2;
		public const int	CONNECT_REQ_USERNAME		= 16;
		// 応答パケットのパケットデータ
		public const int	CONNECT_RSP_RSV				=  0;
		/// <summary>
		/// ParseConnectResponse reads these two ports at absolute offsets 52 and 54 (36 + 16 and 36
		/// + 18).
		/// </summary>
		public const int	CONNECT_RSP_PORT			= 16;
		public const int	CONNECT_RSP_DSTRB_PORT		= 18;
		public const int	CONNECT_RSP_DTLEN			= 20;
		//---------------------------------------------------------------------
		// 接続要求応答パケット、パケット状態
		//---------------------------------------------------------------------
		public const short	CONNECT_STS_NO_MEM		=	-100;
		/// <summary>
		/// Status codes specific to connect start at -100, clear of the generic PKT_STS values 0 to
		/// -3.
		/// </summary>
		public const short	CONNECT_STS_INVLD_USER	=	-101;
		public const short	CONNECT_STS_INVLD_PSWD	=	-102;
		public const short	CONNECT_STS_CNCT_OVER	=	-103;
		public const short	CONNECT_STS_CNCT_ALRDY	=	-104;
		//---------------------------------------------------------------------
		// ユーザコマンド要求応答パケット、パケットデータ
		//---------------------------------------------------------------------
		public const int	USERDEF_REQ_NO			=  0;
		/// <summary>
		/// Payload of a user command, relative to PKT_DATA: request number, parameter number, total
		/// parameter length and fragment number as 4-byte fields. Then come the subtype and flag
		/// bytes, a 2-byte function code, 4 reserved bytes, and the parameter bytes from 24.
		/// </summary>
		public const int	USERDEF_PRM_NO			=  4;
		public const int	USERDEF_PRM_LEN			=  8;
		public const int	USERDEF_FRGM_NO			= 12;
		public const int	USERDEF_SUBTYPE			= 16;
		public const int	USERDEF_FLAG			= 17;
		public const int	USERDEF_CODE			= 18;
		public const int	USERDEF_RSV				= 20;
		public const int	USERDEF_PARM			= 24;
		//
		public const int	USERDEF_MIN_DTLEN		= 24;	// 進捗通知以外
		/// <summary>
		/// A progress notice carries 4-byte current and total values at 24 and 28 in place of
		/// parameter bytes, which makes 32 bytes of payload. Other user commands need at least 24.
		/// </summary>
		public const int	USERDEF_CURVAL			= 24;
		public const int	USERDEF_TTLVAL			= 28;
		public const int	USERDEF_PRGRS_DTLEN		= 32;	// 進捗通知
		public const byte	USERDEF_PFRST			= 0x01;	// パラメータの最初のフラグメント
		public const byte	USERDEF_PLAST			= 0x02;	// パラメータの最後のフラグメント
		// SUBTYPE
		public const byte	USERDEF_NRML			= 0;
		public const byte	USERDEF_PTXOK			= 1;	// パラメータ送信完了
		public const byte	USERDEF_PTXNG			= 2;	// パラメータ送信失敗
		public const byte	USERDEF_PABRT			= 3;	// パラメータ送信中断
		public const byte	USERDEF_FTXOK			= 4;	// 結果受信完了
		public const byte	USERDEF_FTXNG			= 5;	// 結果受信失敗
		public const byte	USERDEF_PRGRS			= 6;	// 進捗通知
		/// <summary>
		/// 1472 - 36 - 24 = 1412 parameter bytes fit in one packet.
		/// </summary>
		public const int	USERDEF_MAX_PRMLEN		= MAX_PKT_LEN - HDR_LEN - USERDEF_PARM;
		//---------------------------------------------------------------------
		// データ配信パケット、パケットデータ
		//---------------------------------------------------------------------
		public const int	DSTRB_MAGIC				= 0;
		/// <summary>
		/// The distribution header matches the command header up to the sequence number at 24. It
		/// then holds a 4-byte request number at 28 and a 2-byte type at 32, has no status field,
		/// and its payload still starts at 36.
		/// </summary>
		public const int	DSTRB_RSV1				= 4;
		public const int	DSTRB_DST_IP			= 8;
		public const int	DSTRB_RSV2				= 12;
		public const int	DSTRB_SEQ_NO			= 24;
		public const int	DSTRB_REQ_NO			= 28;
		public const int	DSTRB_PKT_TYPE			= 32;
		public const int	DSTRB_RSV3				= 34;
		public const int	DSTRB_PKT_DATA			= 36;
		public const int	DSTRB_HDR_LEN			= 36;
		//---------------------------------------------------------------------
		// パケットの仕様範囲
		//---------------------------------------------------------------------
		public const uint	DSTRB_MAGIC_VALUE		= 0xfafdfcfb;
		/// <summary>
		/// The distribution magic differs from MAGIC_VALUE, while the size limits are shared with
		/// the command format.
		/// </summary>
		public const int	DSTRB_MAX_PKT_LEN		= MAX_PKT_LEN;
		public const int	DSTRB_MIN_PKT_LEN		= MIN_PKT_LEN;
		//---------------------------------------------------------------------
		// パケットの種別
		//---------------------------------------------------------------------
		public const ushort	DSTRB_PKT_TYPE_RSP_BIT	= 0x8000;
		public const ushort DSTRB_PKT_TYPE_TYPE_BITS= 0x7fff;
		//											//	要求	応答
		public const ushort DSTRB_PKT_TYPE_NOP		= 0;	//	○	○
		public const ushort DSTRB_PKT_TYPE_DISCNCT	= 1;	//	○	○
		public const ushort DSTRB_PKT_TYPE_DATA		= 2;	//	○	○
		public const ushort DSTRB_PKT_TYPE_UNITSTS	= 3;	//	○	○
		//
		public const ushort DSTRB_PKT_TYPE_DATA_RSP		= DSTRB_PKT_TYPE_DATA		| DSTRB_PKT_TYPE_RSP_BIT;
		/// <summary>
		/// Responses to data and unit-status requests set bit 15, so DSTRB_PKT_TYPE_DATA_RSP is
		/// 0x8002.
		/// </summary>
		public const ushort DSTRB_PKT_TYPE_UNITSTS_RSP	= DSTRB_PKT_TYPE_UNITSTS	| DSTRB_PKT_TYPE_RSP_BIT;
		//---------------------------------------------------------------------
		// データ要求
		//---------------------------------------------------------------------
		public const int	DSTRB_DATA_LEN			= 0;
		/// <summary>
		/// Payload of a data request: total length at 0, fragment number at 4, and data from 8.
		/// This allows 1472 - 36 - 8 = 1428 data bytes per packet.
		/// </summary>
		public const int	DSTRB_DATA_FRGM_NO		= 4;
		public const int	DSTRB_DATA_DATA			= 8;
		public const int	DSTRB_DATA_MAX_LEN		= DSTRB_MAX_PKT_LEN - DSTRB_PKT_DATA - DSTRB_DATA_DATA;
		//---------------------------------------------------------------------
		// ユニット状態要求
		//---------------------------------------------------------------------
		public const int	DSTRB_UNITSTS_STS		= 0;
		/// <summary>
		/// Payload of a unit-status request: a 2-byte status, 2 reserved bytes and a 4-byte option,
		/// 8 bytes in all.
		/// </summary>
		public const int	DSTRB_UNITSTS_RSV		= 2;
		public const int	DSTRB_UNITSTS_OPT		= 4;
		public const int	DSTRB_UNITSTS_DTLEN		= 8;

		//---------------------------------------------------------------------
		// ヘッダ構造体
		//---------------------------------------------------------------------
		public class Header
		{
			/// <summary>
			/// Filled by ParseHeader. Reserved areas are not kept, and the magic is stored exactly
			/// as received.
			/// </summary>
			public uint Magic;		// マジック
			public uint DstIPAddr;	// 相手IPアドレス
			public uint SeqNo;		// シーケンス番号
			public ushort PktType;	// パケット種別
			public short PktStatus;	// パケット状態
		}

		//---------------------------------------------------------------------
		// ユーザコマンドフラグメント構造体
		//---------------------------------------------------------------------
		public class UserDefData
		{
			/// <summary>
			/// Filled by ParseUserDefResponse. ParmOffs and ParmLen locate the parameter bytes
			/// inside the received buffer instead of copying them. The progress fields are written
			/// only for progress notices.
			/// </summary>
			public uint SeqNo;		// シーケンス番号
			public uint ReqNo;		// 要求番号
			public uint ParmNo;		// パラメータ番号
			public int TtlParmLen;	// 自パラメータがフラグメントとして送信された方パラメータの全体の長さ(バイト)
			public uint FrgmNo;		// フラグメント番号
			public byte SubType;	// サブタイプ
			public byte Flag;		// フラグ
			public ushort Code;		// ユーザ関数コード
			public int PrgrsCurVal;	// 進捗度、現在値
			public int PrgrsTtlVal;	// 進捗度、総数
			public int ParmOffs;	// パラメータのオフセット
			public int ParmLen;		// パラメータの長さ
		}

		//---------------------------------------------------------------------
		// ヘッダ構造体(データ配信)
		//---------------------------------------------------------------------
		public class DstrbHeader
		{
			/// <summary>
			/// Filled by ParseDstrbHeader, which reads each field at its DSTRB_* offset.
			/// </summary>
			public uint Magic;		// マジック
			public uint DstIPAddr;	// 相手IPアドレス
			public uint SeqNo;		// シーケンス番号
			public uint ReqNo;		// リクエスト番号
			public ushort PktType;	// パケット種別
		}

		//---------------------------------------------------------------------
		// データパケット構造体(データ要求)
		//---------------------------------------------------------------------
		public class DstrbDataReq
		{
			/// <summary>
			/// Filled by ParseDstrbDataRequest. DataOffs and DataLen point into the received
			/// buffer, and no data is copied.
			/// </summary>
			public uint SeqNo;		// シーケンス番号
			public int TtlLen;		// 自パラメータがフラグメントとして送信された方パラメータの全体の長さ(バイト)
			public uint FrgmNo;		// フラグメント番号
			public int DataOffs;	// データのオフセット
			public int DataLen;		// データの長さ
		}

		//---------------------------------------------------------------------
		// ヘッダを作る
		//---------------------------------------------------------------------
		// 引数
		//	buf			byte[]   出力バッファ
		//	dstIPAddr	uint     相手のIP
		//	seqNo		uint     シーケンス番号
		//	pktType		ushort   パケット種別
		//	pktStatus	short    パケット状態
		//--------------------------------------
		public static void MakeHeader(byte[] buf, uint dstIPAddr, uint seqNo, ushort pktType, short pktStatus)
		{
			// Only the first HDR_LEN bytes are cleared, which zeroes the reserved areas and leaves
			// any payload from offset 36 onward untouched. That is why callers write their payload
			// before calling this.
			Array.Clear(buf, 0, HDR_LEN);
			PutUInt(buf, MAGIC,		MAGIC_VALUE);
			PutUInt(buf, DST_IP,	dstIPAddr);
			PutUInt(buf, SEQ_NO,	seqNo);
			PutUShort(buf, PKT_TYPE, pktType);
			// A negative status is stored as its 16-bit two's complement, so -3 becomes 0xFFFD.
			PutShort(buf, PKT_STS,  pktStatus);
		}
		//
		//---------------------------------------
		public static void ParseHeader(byte[] buf, int pktLen, EtherPacket.Header header)
		{
			// Every read is bounded by pktLen, so a packet shorter than 32 bytes throws on the
			// status field at 30.
			header.Magic	 = PacketUtility.GetUInt(buf,	MAGIC,		pktLen);
			header.DstIPAddr = PacketUtility.GetUInt(buf,	DST_IP,		pktLen);
			header.SeqNo	 = PacketUtility.GetUInt(buf,	SEQ_NO,		pktLen);
			header.PktType	 = PacketUtility.GetUShort(buf,	PKT_TYPE,	pktLen);
			header.PktStatus = PacketUtility.GetShort(buf,  PKT_STS,	pktLen);
		}

		//---------------------------------------------------------------------
		// NOP要求パケットを作る
		//---------------------------------------------------------------------
		// 返却
		//	int	出力バッファの長さ [出力]
		// 引数
		//	buf			byte[]   出力バッファ
		//	dstIPAddr	uint     相手のIP
		//	seqNo		uint     シーケンス番号
		//--------------------------------------
		public static int MakeNopRequest(byte[] buf, uint dstIPAddr, uint seqNo)
		{
			// A NOP packet is header only, so the length to send is 36.
			MakeHeader(buf, dstIPAddr, seqNo, EtherPacket.PKT_TYPE_NOP, EtherPacket.PKT_STS_OK);
			return EtherPacket.HDR_LEN;
		}

		//---------------------------------------------------------------------
		// 探索要求パケットを作る
		//---------------------------------------------------------------------
		// 返却
		//	int	出力バッファの長さ [出力]
		// 引数
		//	buf			byte[]   出力バッファ
		//	seqNo		uint     シーケンス番号
		//--------------------------------------
		public static int MakeLookupRequest(byte[] buf, uint seqNo)
		{
			// The all-ones peer address is the same value as BROADCAST_IP_ADDR, and the packet is
			// header only.
			MakeHeader(buf, 0xffffffff, seqNo, EtherPacket.PKT_TYPE_LOOKUP, EtherPacket.PKT_STS_OK);
			return EtherPacket.HDR_LEN;
		}

		//---------------------------------------------------------------------
		// 接続要求パケットを作る
		//---------------------------------------------------------------------
		// 返却
		//	int	出力バッファの長さ [出力]
		// 引数
		//	buf			byte[]   出力バッファ
		//	dstIPAddr	uint     相手のIP
		//	seqNo		uint     シーケンス番号
		//	dstrbPort	ushort   データ配信ポート番号
		//	userName	string	 ユーザ名
		//	password	string	 パスワード
		//--------------------------------------
		public static int MakeConnectRequest(byte[] buf, uint dstIPAddr, uint seqNo, ushort dstrbPort, string userName, string password)
		{
			// 予約領域クリア
			PutUShort(buf, 0x24, dstrbPort);
			// 0x24 is PKT_DATA + CONNECT_REQ_DSTRB_PORT (36) and 0x26 is PKT_DATA +
			// CONNECT_REQ_RSV (38). Clearing 52 - 38 = 14 bytes zeroes the reserved area up to the
			// user name at 52.
			Array.Clear(buf, 0x26, 52-0x26);
			// ユーザ名、パスワードをセット
			int pktLen = 52;
			// PutStr returns the encoded length plus its terminator, so the password begins right
			// after the user name's zero byte. For example, names encoding to 4 and 6 bytes give
			// 52 + 5 + 7 = 64.
			pktLen += PutStr(buf, pktLen, userName);
			pktLen += PutStr(buf, pktLen, password);
			// ヘッダ部分を作成
			MakeHeader(buf, dstIPAddr, seqNo, EtherPacket.PKT_TYPE_CONNECT, EtherPacket.PKT_STS_OK);
			return pktLen;
		}

		//---------------------------------------
		public static void ParseConnectResponse(byte[] buf, int pktLen, out ushort port, 
												out ushort dstrbPort)
		{
			// 52 and 54 are PKT_DATA + CONNECT_RSP_PORT and PKT_DATA + CONNECT_RSP_DSTRB_PORT, so
			// a response shorter than 56 bytes throws.
			port       = PacketUtility.GetUShort(buf, 52, pktLen);
			dstrbPort  = PacketUtility.GetUShort(buf, 54, pktLen);
		}

		//---------------------------------------------------------------------
		// 切断要求パケットを作る
		//---------------------------------------------------------------------
		// 返却
		//	int	出力バッファの長さ [出力]
		// 引数
		//	buf			byte[]   出力バッファ
		//	dstIPAddr	uint     相手のIP
		//	seqNo		uint     シーケンス番号
		//--------------------------------------
		public static int MakeDisconnectRequest(byte[] buf, uint dstIPAddr, uint seqNo)
		{
			// Header only, like NOP, so the length returned is 36.
			MakeHeader(buf, dstIPAddr, seqNo, EtherPacket.PKT_TYPE_DISCONNECT, EtherPacket.PKT_STS_OK);
			return EtherPacket.HDR_LEN;
		}

		//---------------------------------------------------------------------
		// ユーザコマンドパケットを作る
		//---------------------------------------------------------------------
		// 返却
		//	int	出力バッファの長さ [出力]
		// 引数
		//	buf			byte[]              出力バッファ
		//	dstIPAddr	uint                相手のIP
		//	seqNo		uint                シーケンス番号
		//	reqNo		uint                要求番号
		//	parmNo		uint                パラメータ番号
		//	totalParLen int                 送信された方パラメータ全体の長さ
		//	frgmNo		uint                フラグメント番号
		//	subType		byte                サブタイプ
		//	flags		byte                フラグ
		//	reqCode		ushort           	ユーザ関数コード
		//	parm		byte[]				パラメータバッファ
		//	parmOffs	int                 パラメータオフセット
		//	parmLen		int                 パラメータ長
		//--------------------------------------
		public static int MakeUserDefRequest(byte[] buf, uint dstIPAddr, uint seqNo, uint reqNo, uint parmNo, int totalParmLen, uint frgmNo, byte subType, byte flags, ushort reqCode, byte[] parm, int parmOffs, int parmLen)
		{
			// ユーザコマンドパラメータのヘッダ部書き込み
			PutUInt(buf,   PKT_DATA + USERDEF_REQ_NO, reqNo);
			PutUInt(buf,   PKT_DATA + USERDEF_PRM_NO, parmNo);
			// totalParmLen is the length of the whole parameter, whereas parmLen is only the part
			// carried in this packet.
			PutInt(buf,    PKT_DATA + USERDEF_PRM_LEN, totalParmLen);
			PutUInt(buf,   PKT_DATA + USERDEF_FRGM_NO, frgmNo);
			PutByte(buf,   PKT_DATA + USERDEF_SUBTYPE, subType);
			PutByte(buf,   PKT_DATA + USERDEF_FLAG, flags);
			PutUShort(buf, PKT_DATA + USERDEF_CODE, reqCode);
			// 予約領域
			PutUInt(buf,  PKT_DATA + USERDEF_RSV, 0);
			// パラメータ写し込み
			if (parmLen > 0)
			{
				// Copies parmLen bytes, starting at parmOffs in parm, to absolute offset 60. Both
				// arrays must have that room, or Array.Copy throws.
				Array.Copy(parm, parmOffs, buf, PKT_DATA + USERDEF_PARM, parmLen);
			}
			else if (parmLen < 0)
			{
				// A negative length is treated as having no parameter, so the returned size is
				// never below 60.
				parmLen = 0;
			}
			// ヘッダ部分を作成
			MakeHeader(buf, dstIPAddr, seqNo, EtherPacket.PKT_TYPE_USERDEF, EtherPacket.PKT_STS_OK);
			// For example, parmLen 100 gives 36 + 24 + 100 = 160 bytes to send.
			return PKT_DATA + USERDEF_PARM + parmLen;
		}

		//---------------------------------------
		public static void ParseUserDefResponse(byte[] buf, int pktLen, UserDefData data)
		{
			// The sequence number comes from the header, and every other field comes from the
			// user-command payload. Each read is bounded by pktLen.
			data.SeqNo = PacketUtility.GetUInt(buf, SEQ_NO, pktLen);
			data.ReqNo = PacketUtility.GetUInt(buf, PKT_DATA + USERDEF_REQ_NO, pktLen);
			data.ParmNo = PacketUtility.GetUInt(buf, PKT_DATA + USERDEF_PRM_NO, pktLen);
			data.TtlParmLen = PacketUtility.GetInt(buf, PKT_DATA + USERDEF_PRM_LEN, pktLen);
			data.FrgmNo = PacketUtility.GetUInt(buf, PKT_DATA + USERDEF_FRGM_NO, pktLen);
			data.SubType = PacketUtility.GetByte(buf, PKT_DATA + USERDEF_SUBTYPE, pktLen);
			data.Flag = PacketUtility.GetByte(buf, PKT_DATA + USERDEF_FLAG, pktLen);
			data.Code = PacketUtility.GetUShort(buf, PKT_DATA + USERDEF_CODE, pktLen);
			// 進捗度
			if (data.SubType == EtherPacket.USERDEF_PRGRS)
			{
				// For subtypes other than progress, these two fields keep whatever the passed
				// object already held.
				data.PrgrsCurVal = PacketUtility.GetInt(buf, PKT_DATA + USERDEF_CURVAL, pktLen);
				data.PrgrsTtlVal = PacketUtility.GetInt(buf, PKT_DATA + USERDEF_TTLVAL, pktLen);
			}
			// パラメータ
			data.ParmOffs = PKT_DATA + USERDEF_PARM;
			// The parameter is everything after offset 60, so pktLen 160 gives ParmLen 100. This
			// line checks no bounds, so a packet of 56 to 59 bytes passes the reads above and
			// yields a negative length.
			data.ParmLen = pktLen - PKT_DATA - USERDEF_PARM;
		}

		//---------------------------------------------------------------------
		// データ配信パケットのヘッダを作る
		//---------------------------------------------------------------------
		// 引数
		//	buf			byte[]   出力バッファ
		//	dstIPAddr	uint     相手のIP
		//	seqNo		uint     シーケンス番号
		//	reqNo		uint     要求番号
		//	pktType		ushort   パケット種別
		//----------------------------------
		public static void MakeDstrbHeader(byte[] buf, uint dstIPAddr, uint seqNo, uint reqNo, ushort pktType)
		{
			// Follows the same rule as MakeHeader: only bytes 0 to 35 are cleared, so the reserved
			// fields are zero and the payload written earlier stays.
			Array.Clear(buf, 0, DSTRB_HDR_LEN);
			PutUInt(buf,    DSTRB_MAGIC,	DSTRB_MAGIC_VALUE);
			PutUInt(buf,    DSTRB_DST_IP,	dstIPAddr);
			PutUInt(buf,    DSTRB_SEQ_NO,	seqNo);
			PutUInt(buf,	DSTRB_REQ_NO,	reqNo);
			PutUShort(buf,  DSTRB_PKT_TYPE,	pktType);
		}
		//
		//---------------------------------------
		public static void ParseDstrbHeader(byte[] buf, int pktLen, DstrbHeader header)
		{
			// Every read is bounded by pktLen, so at least 34 bytes are needed to reach the end of
			// the type field.
			header.Magic	 = GetUInt(  buf, DSTRB_MAGIC,		pktLen);
			header.DstIPAddr = GetUInt(  buf, DSTRB_DST_IP,		pktLen);
			header.SeqNo	 = GetUInt(  buf, DSTRB_SEQ_NO,		pktLen);
			header.ReqNo	 = GetUInt(  buf, DSTRB_REQ_NO,		pktLen);
			header.PktType	 = GetUShort(buf, DSTRB_PKT_TYPE,	pktLen);
		}
		//
		//---------------------------------------
		public static void ParseDstrbDataRequest(byte[] buf, int pktLen, DstrbDataReq data)
		{
			data.SeqNo		= GetUInt( buf, DSTRB_SEQ_NO,	pktLen);
			// The data is located rather than copied. It starts at 44 and runs pktLen - 44 bytes,
			// so a 1472-byte packet carries 1428.
			data.TtlLen		= GetInt(  buf, DSTRB_PKT_DATA + DSTRB_DATA_LEN,		pktLen);
			data.FrgmNo		= GetUInt( buf, DSTRB_PKT_DATA + DSTRB_DATA_FRGM_NO,	pktLen);
			data.DataOffs	= DSTRB_PKT_DATA + DSTRB_DATA_DATA;
			data.DataLen	= pktLen - DSTRB_PKT_DATA - DSTRB_DATA_DATA;
		}

		//---------------------------------------------------------------------
		// データ要求応答パケットを作る
		//---------------------------------------------------------------------
		// 返却
		//	int	出力バッファの長さ [出力]
		// 引数
		//	buf			byte[]   出力バッファ
		//	dstIPAddr	uint     相手のIP
		//	seqNo		uint     シーケンス番号
		//	reqNo		uint     要求番号
		//	frgmNo		uint     要求したフラグメント番号
		//--------------------------------------
		public static int MakeDstrbDataResponse(byte[] buf, uint dstIPAddr, uint seqNo, uint reqNo, uint frgmNo)
		{
			// The response carries only the length and fragment fields, 44 bytes in all, and
			// returns the fragment number that was requested.
			PutInt( buf, DSTRB_PKT_DATA + DSTRB_DATA_LEN,		0);		// 値はサーバは使用しない
			PutUInt(buf, DSTRB_PKT_DATA + DSTRB_DATA_FRGM_NO,	frgmNo);	// フラグメント番号
			//
			// ヘッダ部分を作成
			MakeDstrbHeader(buf, dstIPAddr, seqNo, reqNo, EtherPacket.DSTRB_PKT_TYPE_DATA_RSP);
			//
			return DSTRB_PKT_DATA + DSTRB_DATA_DATA;
		}

		//---------------------------------------------------------------------
		// ユニット状態要求パケットをパース
		//---------------------------------------------------------------------
		// 返却
		//	void
		// 引数
		//	buf		byte[]	受信パケットのバッファ
		//	status	out int	ユニットの状態
		//	option	out int	ユニット状態の詳細情報
		//--------------------------------------
		public static void ParseUnitStsRequest(byte[] buf, int pktLen, out ushort status, out int option)
		{
			// Status is read at 36 and option at 40, so a request shorter than 44 bytes throws on
			// the option read.
			status	= GetUShort(buf, DSTRB_PKT_DATA + DSTRB_UNITSTS_STS,	pktLen);
			option	= GetInt(   buf, DSTRB_PKT_DATA + DSTRB_UNITSTS_OPT,	pktLen);
		}

		//---------------------------------------------------------------------
		// ユニット状態要求応答パケットを作る
		//---------------------------------------------------------------------
		// 返却
		//	int	出力バッファの長さ [出力]
		// 引数
		//	buf			byte[]   出力バッファ
		//	dstIPAddr	uint     相手のIP
		//	seqNo		uint     シーケンス番号
		//	reqNo		uint     要求番号
		//--------------------------------------
		public static int MakeUnitStsResponse(byte[] buf, uint dstIPAddr, uint seqNo, uint reqNo)
		{
			// ヘッダ部分を作成
			MakeDstrbHeader(buf, dstIPAddr, seqNo, reqNo, EtherPacket.DSTRB_PKT_TYPE_UNITSTS_RSP);
			//
			return DSTRB_HDR_LEN;
		}
	}
}
