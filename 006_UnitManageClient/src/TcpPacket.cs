/*
 * Builds and parses the byte layouts of a TCP protocol that has a 16-byte header, and reads the
 * 12-byte header and unit-status body of a separate distribution-server packet. Every field lives
 * at a fixed byte offset given by the constants, and the Put/Get helpers inherited from
 * PacketUtility do the actual reads and writes. Each Make method fills the data part, appends one
 * terminator byte and returns the total length; all of them except the NOP builder write the
 * header last, once that length is known. Each Parse method copies fields from a received buffer
 * into a caller-supplied Header or UserDefData object or into out parameters.
 */
using System;

namespace GalleRex.HsDataLoggerUnit
{
	/// <summary>
	/// TCPパケット操作クラス
	/// 
	///    ※１ 全てのフィールドは可変長です。
	///        所望のフィールド分(ヘッダ+データ部)のデータがみえていれば
	///        パケットの最小長を超えていなくても、そのデータ値が使用できます。
	/// </summary>
	internal class TcpPacket : PacketUtility
	{
		#region ヘッダ部
		/// <summary>
		/// Byte offsets within the 16-byte header; the field widths follow from the gaps between
		/// them: length 2, reserved 2, sequence 4, type 2, status 2, reserved 4.
		/// </summary>
		public const int PKT_LEN   =  0;	// パケット全体長
		public const int RSV1      =  2;	// 予約（予備）
		public const int SEQ_NO    =  4;	// シーケンス番号
		public const int PKT_TYPE  =  8;	// パケット種別
		public const int PKT_STS   = 10;	// パケットステータス
		public const int RSV2      = 12;	// 予約（予備）

		public const int PKT_DATA  = 16;	// パケットデータ先頭位置
		public const int HDR_LEN   = 16;	// ヘッダ部長
		/// <summary>
		/// 8712 + 48 = 8760, which is exactly 41 fixed user-defined bytes plus USERDEF_MAX_PRMLEN
		/// (8719).
		/// </summary>
		public const int MAX_PKT_LEN = 8712 + 48;	// パケット最大長　※１
		public const int MIN_PKT_LEN = 16 + 1;	// パケット最小長　ヘッダ部＋データ部（１バイト以上）
		public const int PKT_SIZE_LEN = 2;	// パケット全体長フィールドのサイズ
		public const byte END_CD = 0;	// 終端コード（各Make～が末尾に書く値）
	
		/// <summary>
		/// A response type is the request type with this bit set, e.g. CONNECT 0x0001 | 0x8000 =
		/// CONNECT_RSP 0x8001.
		/// </summary>
		public const ushort PKT_TYPE_RSP_BIT   = 0x8000;	// パケット種別・応答ビット
		public const ushort PKT_TYPE_TYPE_BITS = 0x7fff;	// パケット種別ビット
	
		public const ushort PKT_TYPE_NOP        = 0x0000;	// 無操作パケット
		public const ushort PKT_TYPE_CONNECT    = 0x0001;	// 接続パケット
		public const ushort PKT_TYPE_USERDEF    = 0x0002;	// ユーザー定義機能
		public const ushort PKT_TYPE_CONNECT_RSP= 0x8001;	// 接続パケット応答
		public const ushort PKT_TYPE_USERDEF_RSP= 0x8002;	// ユーザー定義機能応答
	
		public const short PKT_STS_OK     =  0;	// パケットステータス・正常
		public const short PKT_STS_ERROR  = -1;	// パケットステータス・異常
		public const short PKT_STS_UNSUPP = -2;	// パケットステータス・未サポート
		public const short PKT_STS_INVLD  = -3;	// パケットステータス・不正パケット
		#endregion

		#region DATA部 接続要求パケットデータ部
		public const int CONNECT_REQ_DSTRB        =  0;	// 配信サーバポート 0固定
		public const int CONNECT_REQ_RSV          =  1;	// 予約（予備）
		//										    (15 others)
		public const int CONNECT_REQ_USERNAME     = 16;	// ユーザ名（NULL終端文字列）
		//										   (ユーザ名+…)
		//										   (パスワード)
		//										    ...NULL

		//-----------------------------------
		// 接続要求応答パケットデータ部	
		//-----------------------------------
		public const int CONNECT_RSP_DSTRB_PORT   =  0;	// 配信サーバポート
		public const int CONNECT_RSP_RSV          =  2;	// 予約（予備）
		/// <summary>
		/// Connect-response status details below PKT_STS_INVLD, carried in the header status field.
		/// </summary>
		public const int CONNECT_RSP_DTLEN        = 16;	// 接続要求データ部長　※１

		//-----------------------------------
		// 接続要求ステータス詳細	
		//-----------------------------------
		public const short CONNECT_STS_INVLD_USER = -100;	// 存在しないユーザー
		public const short CONNECT_STS_INVLD_PSWD = -101;	// パスワードが一致しない
		public const short CONNECT_STS_CNCT_OVER  = -102;	// 接続中のユーザ数が上限
		#endregion

		#region DATAの内容（Header以下）
		//-----------------------------------
		// ユーザー定義要求パケットデータ部	
		//-----------------------------------
		public const int USERDEF_REQ_NO   =  0;	// 要求番号
		/// <summary>
		/// Offsets relative to PKT_DATA, so the parameter bytes start at absolute index 16 + 24 =
		/// 40.
		/// </summary>
		public const int USERDEF_PRM_NO   =  4;	// パラメータナンバー
		public const int USERDEF_PRM_LEN  =  8;	// パラメータ長
		public const int USERDEF_FRGM_NO  = 12;	// フラグメントナンバー
		public const int USERDEF_SUBTYPE  = 16;	// サブタイプ
		public const int USERDEF_FLAG     = 17;	// フラグ
		public const int USERDEF_CODE     = 18;	// 機能コード
		public const int USERDEF_RSV      = 20;	// 予約（予備）
		public const int USERDEF_PARM     = 24;	// パラメータ
		public const int USERDEF_MIN_DTLEN= 24;	// パケットデータ部最小長（要求・応答共通）

		//-----------------------------------
		// ユーザー定義応答パケットデータ付加情報	
		//-----------------------------------
		public const int USERDEF_CURVAL     = 24;	// 現在値
		/// <summary>
		/// These progress values overlap the parameter area, since USERDEF_CURVAL equals
		/// USERDEF_PARM (24).
		/// </summary>
		public const int USERDEF_TTLVAL     = 28;	// 最終値
		public const int USERDEF_PRGRS_DTLEN= 32;	// 進捗データ応答長

		//-----------------------------------
		// ユーザー定義要求サブタイプ	
		//-----------------------------------
		public const byte USERDEF_PFRST  = 1;	// 先頭パケット
		public const byte USERDEF_PLAST  = 2;	// 最終パケット

		//-----------------------------------
		// ユーザー定義要求フラグ	
		//-----------------------------------
		public const byte USERDEF_NRML   = 0;	// 通常

		//-----------------------------------
		// ユーザー定義応答ステータス	
		//-----------------------------------
		public const byte USERDEF_PTXOK  = 1;	// パラメータ受信正常
		public const byte USERDEF_PTXNG  = 2;	// パラメータ受信異常
		public const byte USERDEF_PABRT  = 3;	// パラメータ受信異常終了
		public const byte USERDEF_FTXOK  = 4;	// 送信完了（1フレーム分）
		public const byte USERDEF_FTXNG  = 5;	// 送信異常（最終フレーム）
		public const byte USERDEF_PRGRS  = 6;	// 進捗データ送信

		//-----------------------------------
		// ユーザー定義要求	
		//-----------------------------------
		public const int USERDEF_MAX_PRMLEN = 8719;	// 最大パラメータ長

		#endregion

		#region 配信サーバ配信パケット（変更・未使用分削除）
		public const int DSTRB_PKT_LEN       = 0;	// パケット全体長
		/// <summary>
		/// Distribution packets use their own 12-byte header: a 4-byte length, then sequence
		/// number, type and a 2-byte reserved field, with no status field.
		/// </summary>
		public const int DSTRB_SEQ_NO        = 4;	// シーケンス番号
		public const int DSTRB_PKT_TYPE      = 8;	// パケット種別
		public const int DSTRB_RSV           = 10;	// 予約（予備）

 		public const int DSTRB_DATA          = 12;	// パケットデータ先頭位置
		public const int DSTRB_HDR_LEN       = 12;	// ヘッダ部長
		public const int DSTRB_MIN_PKT_LEN   = 12 + 1;	// パケット最小長　ヘッダ部＋データ部（１バイト以上）

		public const ushort DSTRB_PKT_TYPE_RSP_BIT    = 0x8000;	// パケット種別・応答ビット
		public const ushort DSTRB_PKT_TYPE_TYPE_BITS  = 0x7fff;	// パケット種別ビット

		//-----------------------------------
		// パケット種別
		//-----------------------------------
		public const ushort DSTRB_PKT_TYPE_NOP         = 0x0000;	// Ｐａｒａｍｅｔｅｒ  無操作確認パケット
		public const ushort DSTRB_PKT_TYPE_DATA        = 0x0001;	// Ｄａｔａ   パラメータ情報・ＣＰＵ
		public const ushort DSTRB_PKT_TYPE_UNITSTS     = 0x0002;	// ＵｎｉｔＳｔａｔｕｓ  データロガー演算器状態パケット
		public const ushort DSTRB_PKT_TYPE_DATA_RSP    = 0x8001;	// Ｒｅｓｐｏｎｓｅ   パラメータ情報応答・ＣＰＵ
		public const ushort DSTRB_PKT_TYPE_UNITSTS_RSP = 0x8002;	// ＵｎｉｔＳｔａｔｕｓ   データロガー演算器状態応答パケット

		//-----------------------------------
		// ＵｎｉｔＳｔａｔｕｓパケット
		//-----------------------------------
		public const int UNITSTS_STS                = 00;	// 状態
		public const int UNITSTS_RSV                = 02;	// 予約（予備）
		public const int UNITSTS_OPT                = 04;	// オプション情報
		public const int UNITSTS_DTLEN              = 08;	// データ部長

		#endregion

		/// <summary>
		/// Holds the decoded fields of the 16-byte header, filled by ParseHeader.
		/// </summary>
		public class Header
		{
			public ushort PktSize;
			public uint SeqNo;
			public ushort PktType;
			public short PktStatus;
		}
		/// <summary>
		/// Filled by ParseUserDefResponse; ParmOffs is an absolute index into the received buffer,
		/// not an offset within the data part.
		/// </summary>
		public class UserDefData	// ユーザー定義要求・応答マクロ数値保持クラス
		{
			public uint ReqNo;		// 要求番号
			public uint ParmNo;		// パラメータ情報通し番号
			public int TtlParmLen;	// 総パケットサイズ
			public uint FrgmNo;		// 送信フレーム番号
			public byte SubType;	// サブタイプ
			public byte Flag;		// フラグ
			public ushort Code;		// 機能コード
			/// <summary>
			/// Set only for progress subtypes; otherwise they keep whatever the caller's object
			/// already held.
			/// </summary>
			public int PrgrsCurVal;	// 進捗現在値
			public int PrgrsTtlVal;	// 進捗総数
			public int ParmOffs;	// パラメータデータオフセット
			public int ParmLen;		// パラメータデータ長
		}

		public class DstrbHeader
		{
			public uint PktSize;
			public uint SeqNo;
			public ushort PktType;
		}

		/// <summary>
		/// Writes all 16 header bytes, zeroing both reserved fields; buf must hold at least HDR_LEN
		/// bytes.
		/// </summary>
		public static void MakeHeader( byte[] buf, ushort pktLen, uint seqNo, ushort pktType, short pktStatus )
		{
			PutUShort	( buf,  PKT_LEN, pktLen );
			PutUShort	( buf, RSV1,    0 );
			PutUInt		( buf, SEQ_NO,  seqNo );
			PutUShort	( buf, PKT_TYPE,pktType );
			PutShort	( buf, PKT_STS, pktStatus );
			PutUInt		( buf, RSV2,    0 );
		}
		/// <summary>
		/// pktLen is reduced by one before being handed to each Get call with its offset, the same
		/// way the other header and response parsers do it.
		/// </summary>
		public static void ParseHeader(byte[] buf, int pktLen, Header header)
		{
			--pktLen;

			header.PktSize = GetUShort	( buf,  PKT_LEN,  pktLen );
			header.SeqNo   = GetUInt	( buf,  SEQ_NO,   pktLen );
			header.PktType = GetUShort	( buf,  PKT_TYPE, pktLen );
			header.PktStatus=GetShort	( buf,  PKT_STS,  pktLen );
		}
		/// <summary>
		/// Produces a 17-byte packet: the header plus a single zero data byte, which meets
		/// MIN_PKT_LEN.
		/// </summary>
		public static int MakeNopRequest( byte[] buf, uint seqNo )
		{
			MakeHeader( buf, MIN_PKT_LEN, seqNo, PKT_TYPE_NOP, PKT_STS_OK );
			PutByte( buf, PKT_DATA, 0 );

			return MIN_PKT_LEN;
		}
		/// <summary>
		/// The header goes in last because the length depends on the two variable-length strings.
		/// </summary>
		public static int MakeConnectRequest(byte[] buf, uint seqNo, string userName, string password)
		{
			PutByte( buf, PKT_DATA, 1 );							// 配信サーバポートの設定は不要
			// Clears data bytes 1 through 15, so the user name starts at data offset 16 (absolute
			// index 32).
			System.Array.Clear( buf, PKT_DATA + 1, CONNECT_REQ_USERNAME - 1 );
			int pos = PKT_DATA + CONNECT_REQ_USERNAME;

			// pos advances by the count PutStr returns, so the password follows directly after the
			// user name.
			pos += PutStr( buf, pos, userName );

			pos += PutStr( buf, pos, password );

			PutByte( buf, pos, 0 );
			// The length includes the trailing zero byte, and it is cast to ushort to fit the
			// 2-byte length field.
			int pktLen = pos + 1;

			MakeHeader( buf, (ushort)pktLen, seqNo, PKT_TYPE_CONNECT, PKT_STS_OK );

			return pktLen;
		}

		public static void ParseConnectResponse( byte[] buf, int pktLen, out int dstrbSvrPort )
		{
			// The decremented length is passed to GetUShort together with the port offset.
			--pktLen;	// データ長

			dstrbSvrPort  = GetUShort	( buf, PKT_DATA + CONNECT_RSP_DSTRB_PORT, pktLen );
		}
		/// <summary>
		/// The caller must supply a buf of at least 41 + parmLen bytes. A negative parmLen is
		/// treated as zero, and zero copies nothing.
		/// </summary>
		public static int MakeUserDefRequest( byte[] buf, uint seqNo, 
											  uint reqNo, uint parmNo, int totalParmLen, uint frgmNo, 
											  byte subType, byte flags, ushort reqCode, 
											  byte[] parm, int parmOffs, int parmLen)
		{
			PutUInt		( buf, PKT_DATA+USERDEF_REQ_NO,   reqNo );
			PutUInt		( buf, PKT_DATA+USERDEF_PRM_NO,   parmNo );
			PutInt		( buf, PKT_DATA+USERDEF_PRM_LEN,   totalParmLen );
			PutUInt		( buf, PKT_DATA+USERDEF_FRGM_NO,  frgmNo );
			PutByte		( buf, PKT_DATA+USERDEF_SUBTYPE,  subType );
			PutByte		( buf, PKT_DATA+USERDEF_FLAG,     flags );
			PutUShort	( buf, PKT_DATA+USERDEF_CODE,     reqCode );
			PutUInt		( buf, PKT_DATA+USERDEF_RSV,      0 );
			if( parmLen > 0 )
				System.Array.Copy( parm, parmOffs, buf, PKT_DATA+USERDEF_PARM, parmLen);
			else if( parmLen < 0 )
				parmLen = 0;
			PutByte( buf, PKT_DATA+USERDEF_PARM + parmLen, 0 );
			// Example: parmLen 100 gives 40 + 100 + 1 = 141 bytes, and an empty parameter gives
			// 41.
			int pktLen = PKT_DATA+USERDEF_PARM + parmLen + 1;

			MakeHeader( buf, (ushort)pktLen, seqNo, PKT_TYPE_USERDEF, PKT_STS_OK );
			return pktLen;
		}

		public static void ParseUserDefResponse(byte[] buf, int pktLen, UserDefData data)
		{
			// From here on pktLen is one less than the received length, which leaves the trailing
			// terminator byte out of ParmLen.
			--pktLen;	// データ長

			data.ReqNo		= GetUInt	( buf, PKT_DATA+USERDEF_REQ_NO,   pktLen );
			data.ParmNo		= GetUInt	( buf, PKT_DATA+USERDEF_PRM_NO,   pktLen );
			data.TtlParmLen	= GetInt	( buf, PKT_DATA+USERDEF_PRM_LEN,  pktLen );
			data.FrgmNo		= GetUInt	( buf, PKT_DATA+USERDEF_FRGM_NO,  pktLen );
			data.SubType	= GetByte	( buf, PKT_DATA+USERDEF_SUBTYPE,  pktLen );
			data.Flag		= GetByte	( buf, PKT_DATA+USERDEF_FLAG,     pktLen );
			data.Code		= GetUShort	( buf, PKT_DATA+USERDEF_CODE,     pktLen );
			// The subtype is compared with USERDEF_PRGRS, a value listed among the response
			// statuses.
			if( data.SubType == USERDEF_PRGRS )
			{
				data.PrgrsCurVal=GetInt	( buf, PKT_DATA+USERDEF_CURVAL,   pktLen );
				data.PrgrsTtlVal=GetInt	( buf, PKT_DATA+USERDEF_TTLVAL,   pktLen );
			}
			data.ParmOffs	= PKT_DATA+USERDEF_PARM;
			// Example: a 50-byte response gives (50 - 1) - 40 = 9 parameter bytes. In a progress
			// response those bytes begin with the current and total values.
			data.ParmLen	= pktLen - (PKT_DATA+USERDEF_PARM);
		}
		/// <summary>
		/// Reads the 4-byte distribution length, unlike the 2-byte length in the normal header.
		/// </summary>
		public static void ParseDstrbHeader(byte[] buf, int pktLen, DstrbHeader header)
		{
			--pktLen;		// データ長

			header.PktSize = GetUInt	( buf, DSTRB_PKT_LEN,	pktLen );
			header.SeqNo   = GetUInt	( buf, DSTRB_SEQ_NO,	pktLen );
			header.PktType = GetUShort	( buf, DSTRB_PKT_TYPE,	pktLen );
		}
		/// <summary>
		/// Offsets are read from the start of buf rather than from DSTRB_DATA, and dataLen is
		/// passed on without the decrement the other parsers apply.
		/// </summary>
		public static void ParseUnitStsRequest(byte[] buf, int dataLen, out ushort status, out int option)
		{
			status = GetUShort( buf, UNITSTS_STS, dataLen );
			option = GetInt   ( buf, UNITSTS_OPT, dataLen );
		}
	}
}
