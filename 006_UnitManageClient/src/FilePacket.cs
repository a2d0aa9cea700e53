/*
 * Lays out request parameters and reads response parameters for the unit's file operations: put,
 * get, list, make directory, delete, rename, get and set attributes, and disk space. Each Make
 * method writes a block that starts at index 0 of the given buffer and returns its length. The
 * block is an is-config byte, reserved bytes, then the operation's fields and zero-terminated
 * names. Each Parse method reads a block that likewise begins at index 0, with every read bounded
 * by parmLen through the inherited readers. Attribute bits are translated between the wire values
 * defined here and UnitFileAttributes.
 */
using System;
using System.Collections.Generic;

// HS-DataLoggerユニットのファイル操作パケット
namespace GalleRex.HsDataLoggerUnit
{
	internal class FilePacket : PacketUtility
	{
		//---------------------------------------------------------------------
		// ユーザコマンド応答部.ユーザ関数コード定数
		//---------------------------------------------------------------------
		public const ushort REQCODE_PUTFILE	 	= 60001;
		public const ushort REQCODE_GETFILE		= 60002;
		public const ushort REQCODE_GETFILELIST	= 60003;
		public const ushort REQCODE_MKDIR		= 60004;
		public const ushort REQCODE_DELFILE		= 60005;
		public const ushort REQCODE_RENFILE		= 60006;
		public const ushort REQCODE_GETFILEATTR	= 60007;
		public const ushort REQCODE_SETFILEATTR	= 60008;
		public const ushort REQCODE_GETDISKSPC	= 60009;

		/// <summary>
		/// Result codes: 0 means success, and the failure codes run upward from 1000.
		/// </summary>
		public const ushort RSP_OK				= 0;
		public const ushort RSP_ERROR			= 1000;
		public const ushort RSP_UNSUPP			= 1001;
		public const ushort RSP_INVLD_REQ		= 1002;
		public const ushort RSP_NO_MEM			= 1003;
		public const ushort RSP_IO_ERROR		= 1004;
		public const ushort RSP_NOT_OPEN		= 1005;
		public const ushort RSP_TOOLONG_PATH	= 1006;
		public const ushort RSP_BAD_PATH		= 1007;
		public const ushort RSP_FILE_NOEXST		= 1008;
		public const ushort RSP_ACSS_DENIED		= 1009;
		public const ushort RSP_IS_DIR			= 1010;
		public const ushort RSP_NOT_DIR			= 1011;
		public const ushort RSP_FILE_EXIST		= 1012;
		public const ushort RSP_RDONLY			= 1013;
		public const ushort RSP_DSK_FULL		= 1014;
		public const ushort RSP_CF_DISABLE		= 1015;

		//---------------------------------------------------------------------
		// ユーザコマンド応答部.ユーザ関数コード構造体
		//---------------------------------------------------------------------

		//ファイル送信
		public const int PUTFILE_REQ_IS_CONFIG	= 0;
		public const int PUTFILE_REQ_WRITE_FORCE = 1;
		public const int PUTFILE_REQ_RSV		= 2;
		/// <summary>
		/// The PutFile parameter holds the config byte, the force-write byte, 2 reserved bytes, an
		/// 8-byte size at 4 to 11, and the name from 12.
		/// </summary>
		public const int PUTFILE_REQ_FILESIZE	= 4;
		public const int PUTFILE_REQ_FILENAME	= 12;

		//ファイル受信
		public const int GETFILE_REQ_IS_CONFIG	= 0;
		public const int GETFILE_REQ_RSV		= 1;
		public const int GETFILE_REQ_FILENAME	= 4;
		/// <summary>
		/// The GetFile response holds an 8-byte size, and the file bytes follow from offset 8.
		/// </summary>
		public const int GETFILE_RSP_FILESIZE	= 0;
		public const int GETFILE_RSP_FILEDATA	= 8;

		//フォルダ内ファイル一覧取得
		public const int GETFILELIST_REQ_IS_CONFIG	= 0;
		public const int GETFILELIST_REQ_RSV		= 1;
		public const int GETFILELIST_REQ_DIRNAME	= 4;
		/// <summary>
		/// A list response holds a 2-byte count, 2 reserved bytes and entries from 4. Each entry
		/// has an 8-byte size, six timestamp bytes at 8 to 13, 2-byte attributes at 14, and a
		/// zero-terminated name at 16. The next entry starts at the following 4-byte boundary.
		/// </summary>
		public const int GETFILELIST_RSP_COUNT		= 0;
		public const int GETFILELIST_RSP_RSV		= 2;
		public const int GETFILELIST_RSP_FILEINFO	= 4;
		public const int FILEINFO_SIZE				=  0;
		public const int FILEINFO_YEAR				=  8;
		public const int FILEINFO_MON				=  9;
		public const int FILEINFO_DAY				= 10;
		public const int FILEINFO_HOUR				= 11;
		public const int FILEINFO_MIN				= 12;
		public const int FILEINFO_SEC				= 13;
		public const int FILEINFO_ATTR				= 14;
		public const int FILEINFO_NAME				= 16;
		// ファイル属性
		public const ushort FILEATTR_NORMAL			= 0;
		/// <summary>
		/// These are wire attribute bits. ConvertFileAttr and MakeSetFileAttrReqParm translate them
		/// to and from UnitFileAttributes.
		/// </summary>
		public const ushort FILEATTR_READONLY		= 0x0001;
		public const ushort FILEATTR_HIDDEN			= 0x0002;
		public const ushort FILEATTR_SYSTEM			= 0x0004;
		public const ushort FILEATTR_DIR			= 0x0008;
		public const ushort FILEATTR_ARCHIVE		= 0x0010;

		//ディレクトリ作成
		public const int MKDIR_REQ_IS_CONFIG		= 0;
		public const int MKDIR_REQ_RSV				= 1;
		public const int MKDIR_REQ_DIRNAME			= 4;

		//ファイル削除
		public const int DELFILE_REQ_IS_CONFIG		= 0;
		public const int DELFILE_REQ_RSV			= 1;
		public const int DELFILE_REQ_PATHNAME		= 4;

		//ファイルリネーム
		public const int RENFILE_REQ_IS_CONFIG		= 0;
		public const int RENFILE_REQ_RSV			= 1;
		/// <summary>
		/// The new name follows the old name's terminator directly, which is why it has no offset
		/// constant.
		/// </summary>
		public const int RENFILE_REQ_OLDNAME		= 4;

		//ファイル属性取得
		public const int GETFILEATTR_REQ_IS_CONFIG	= 0;
		public const int GETFILEATTR_REQ_RSV		= 1;
		public const int GETFILEATTR_REQ_PATHNAME	= 4;
		/// <summary>
		/// The attribute response holds 2-byte attributes, 2 reserved bytes, and an 8-byte size at
		/// 4.
		/// </summary>
		public const int GETFILEATTR_RSP_ATTR		= 0;
		public const int GETFILEATTR_RSP_RSV		= 2;
		public const int GETFILEATTR_RSP_FILESIZE	= 4;

		//ファイル属性設定
		public const int SETFILEATTR_REQ_IS_CONFIG	= 0;
		public const int SETFILEATTR_REQ_RSV		= 1;
		/// <summary>
		/// Here byte 1 is reserved and the attribute takes bytes 2 and 3, so the name still starts
		/// at 4.
		/// </summary>
		public const int SETFILEATTR_REQ_ATTR		= 2;
		public const int SETFILEATTR_REQ_PATHNAME	= 4;

		//ディスク空き容量取得
		public const int GETDISKSPC_REQ_IS_CONFIG	= 0;
		public const int GETDISKSPC_REQ_RSV			= 1;
		public const int GETDISKSPC_REQ_DRVNAME		= 4;
		/// <summary>
		/// The disk-space response holds the total and free sizes as two 8-byte values.
		/// </summary>
		public const int GETDISKSPC_RSP_TOTALSIZE	= 0;
		public const int GETDISKSPC_RSP_FREESIZE	= 8;

		//---------------------------------------------------------------------
		// ユーザコマンド応答部.ユーザ関数コードに対応した作成とパース
		//---------------------------------------------------------------------
		// PutFileのリクエスト作成
		//
		public static int MakePutFileReqParm(byte[] buf,
											string fileName, long fileSize, bool writeForce, bool isConfig)
		{
			// ヘッダ
			PutByte(buf,  0, (byte)(isConfig ? 1 : 0));
			// The literal offsets 0, 1, 2 and 4 are the PUTFILE_REQ_* values, and the size fills
			// bytes 4 to 11.
			PutByte(buf,  1, (byte)(writeForce ? 1 : 0));
			PutUShort(buf,2,0);
			//
			PutLong(buf,  4, fileSize);
			// Only this request pads its name to a 4-byte boundary. For example, a name encoding
			// to 5 bytes takes 6 with its terminator and ends at 18; 2 pad bytes follow, and the
			// length returned is 20.
			int nameLen	= PutStr(buf, PUTFILE_REQ_FILENAME, fileName);
			//
			nameLen		+= PaddingBy4(buf, PUTFILE_REQ_FILENAME + nameLen);
			//
			return PUTFILE_REQ_FILENAME + nameLen;
		}

		// GetFileのリクエスト作成
		//
		public static int MakeGetFileReqParm(byte[] buf,
											string fileName, bool isConfig)
		{
			// ヘッダ
			PutByte(buf,  GETFILE_REQ_IS_CONFIG, (byte)(isConfig ? 1 : 0));
			// PaddingBy4 from offset 1 zeroes bytes 1 to 3, so the name begins at 4. The length
			// returned is 4 plus the encoded name plus its terminator.
			PaddingBy4(buf,	GETFILE_REQ_RSV);
			// ファイル名
			int nameLen	= PutStr(buf, GETFILE_REQ_FILENAME, fileName);
			//
			return GETFILE_REQ_FILENAME + nameLen;
		}

		// GetFileの応答パラメータ取得
		//
		public static void ParseGetFileRspParm(byte[] buf, int parmLen,
											out long fileSize, out int dataOffs)
		{
			// Only the size is read here. The file bytes start at the fixed offset 8, and no data
			// length is computed.
			fileSize = GetLong(buf, GETFILE_RSP_FILESIZE, parmLen);
			dataOffs = GETFILE_RSP_FILEDATA;
		}

		// FileListのリクエスト作成
		public static int MakeGetFileListReqParm(byte[] buf,
											string dirName, bool isConfig)
		{
			// ヘッダ
			PutByte(buf,  GETFILELIST_REQ_IS_CONFIG, (byte)(isConfig ? 1 : 0));
			PaddingBy4(buf,	GETFILELIST_REQ_RSV);
			// ファイル名
			int nameLen	= PutStr(buf, GETFILELIST_REQ_DIRNAME, dirName);
			//
			return GETFILELIST_REQ_DIRNAME + nameLen;
		}

		// FileListの応答パラメータ取得
		//
		public static void ParseGetFileListRspParm(byte[] buf, int parmLen,
											List<UnitFileInfo> fileInfoList)
		{
			// 格納ファイル数
			int fileCount = GetUShort(buf,	GETFILELIST_RSP_COUNT, parmLen);
			// ファイル情報
			int offs = GETFILELIST_RSP_FILEINFO;
			//
			for (int i = 0; i < fileCount; i++)
			{
				// ファイルサイズ
				long fileSize	= GetLong(  buf,	offs + FILEINFO_SIZE,	parmLen);
				// タイムスタンプ
				int year	= GetByte(   buf,		offs + FILEINFO_YEAR,	parmLen);
				// Each timestamp field is a single byte, and the year is counted from 1900 when
				// the DateTime is built below.
				int month	= GetByte(   buf,		offs + FILEINFO_MON,	parmLen);
				int day		= GetByte(   buf,		offs + FILEINFO_DAY,	parmLen);
				int hour	= GetByte(   buf,		offs + FILEINFO_HOUR,	parmLen);
				int minute	= GetByte(   buf,		offs + FILEINFO_MIN,	parmLen);
				int second	= GetByte(   buf,		offs + FILEINFO_SEC,	parmLen);
				// ファイル属性
				ushort fileAttr	= GetUShort(buf,	offs + FILEINFO_ATTR,	parmLen);
				// ファイル名
				string fileName;
				// GetStr returns the name length including its terminator, and the next entry is
				// aligned up to 4. For example, an entry at 4 with a 5-byte name ends at 4 + 16 +
				// 6 = 26, so the next begins at 28.
				int nameLen = GetStr(   buf, offs + FILEINFO_NAME,	parmLen, out fileName);
				offs = RoundUpBy4(offs + FILEINFO_NAME + nameLen);
				// 属性の変換
				UnitFileAttributes fileAttr2 = ConvertFileAttr(fileAttr);
				// タイムスタンプの変換
				DateTime timeStamp;
				try
				{
					// Only the DateTime constructor is inside the try. A timestamp it rejects,
					// such as month 0, is replaced by the fixed value in the catch, while a read
					// past parmLen still throws.
					timeStamp = new DateTime(
						year + 1900, month, day,
						hour, minute, second);
				}
				catch (Exception)
				{
					timeStamp = new DateTime(1970, 1, 1, 0, 0, 0);
				}
				// 返却値用の情報に格納
				UnitFileInfo info = new UnitFileInfo(fileName, fileSize, timeStamp, fileAttr2);
				// Entries are appended to the caller's list without clearing it first, and a count
				// of zero adds nothing.
				fileInfoList.Add(info);
			}
		}
		//
		private static UnitFileAttributes ConvertFileAttr(ushort fileAttr)
		{
			// Starts from NORMAL and ORs in one flag for each known bit that is set, and any other
			// bit is dropped. For example, 0x0009 maps to READONLY | DIRECTORY.
			UnitFileAttributes fileAttr2 = UnitFileAttributes.NORMAL;
			if ((fileAttr & FILEATTR_READONLY) != 0)
			{
				fileAttr2 |= UnitFileAttributes.READONLY;
			}
			if ((fileAttr & FILEATTR_HIDDEN) != 0)
			{
				fileAttr2 |= UnitFileAttributes.HIDDEN;
			}
			if ((fileAttr & FILEATTR_SYSTEM) != 0)
			{
				fileAttr2 |= UnitFileAttributes.SYSTEM;
			}
			if ((fileAttr & FILEATTR_DIR) != 0)
			{
				fileAttr2 |= UnitFileAttributes.DIRECTORY;
			}
			if ((fileAttr & FILEATTR_ARCHIVE) != 0)
			{
				fileAttr2 |= UnitFileAttributes.ARCHIVE;
			}
			return fileAttr2;
		}

		// CreateDirのリクエスト作成
		//
		public static int MakeMkDirReqParm(byte[] buf,
											string dirName, bool isConfig)
		{
			// ヘッダ
			PutByte(buf,  MKDIR_REQ_IS_CONFIG, (byte)(isConfig ? 1 : 0));
			PaddingBy4(buf,	MKDIR_REQ_RSV);
			// ディレクトリ名
			int nameLen	= PutStr(buf, MKDIR_REQ_DIRNAME, dirName);
			//
			return MKDIR_REQ_DIRNAME + nameLen;
		}

		// DeleteFileのリクエスト作成
		//
		public static int MakeDeleteFileReqParm(byte[] buf,
											string pathName, bool isConfig)
		{
			// ヘッダ
			PutByte(buf,  DELFILE_REQ_IS_CONFIG, (byte)(isConfig ? 1 : 0));
			PaddingBy4(buf,	DELFILE_REQ_RSV);
			// ファイル名
			int nameLen	= PutStr(buf, DELFILE_REQ_PATHNAME, pathName);
			//
			return DELFILE_REQ_PATHNAME + nameLen;
		}

		// RenameFileのリクエスト作成
		//
		public static int MakeRenameFileReqParm(byte[] buf,
											string oldPathName, string newPathName, bool isConfig)
		{
			// ヘッダ
			PutByte(buf,  RENFILE_REQ_IS_CONFIG, (byte)(isConfig ? 1 : 0));
			PaddingBy4(buf,	RENFILE_REQ_RSV);
			// ファイル名
			int nameLen	= PutStr(buf, RENFILE_REQ_OLDNAME, oldPathName);
			// The new name is written right after the old name's terminator. For example, names of
			// 3 and 4 bytes give 4 + 4 + 5 = 13.
			nameLen		+= PutStr(buf, RENFILE_REQ_OLDNAME + nameLen, newPathName);
			//
			return RENFILE_REQ_OLDNAME + nameLen;
		}

		// GetFileAttrのリクエスト作成
		//
		public static int MakeGetFileAttrReqParm(byte[] buf,
											string pathName, bool isConfig)
		{
			// ヘッダ
			PutByte(buf,  GETFILEATTR_REQ_IS_CONFIG, (byte)(isConfig ? 1 : 0));
			PaddingBy4(buf,	GETFILEATTR_REQ_RSV);
			// ファイル名
			int nameLen	= PutStr(buf, GETFILEATTR_REQ_PATHNAME, pathName);
			//
			return GETFILEATTR_REQ_PATHNAME + nameLen;
		}

		// GetFileAttrの応答パラメータ取得
		//
		public static void ParseGetFileAttrRspParm(byte[] buf, int parmLen,
											out UnitFileAttributes fileAttr, out long fileSize)
		{
			// The size occupies bytes 4 to 11, so parmLen must be at least 12 or the read throws.
			fileAttr = ConvertFileAttr(GetUShort(buf, GETFILEATTR_RSP_ATTR, parmLen));
			fileSize = GetLong(buf, GETFILEATTR_RSP_FILESIZE, parmLen);
		}

		// SetFileAttrのリクエスト作成
		//
		public static int MakeSetFileAttrReqParm(byte[] buf,
											string pathName, UnitFileAttributes fileAttr, bool isConfig)
		{
			// 属性の変換
			ushort fileAttr2 = 0;
			// Only read-only, hidden, system and archive are mapped, so a DIRECTORY flag in
			// fileAttr is not sent.
			if ((fileAttr & UnitFileAttributes.READONLY) != 0)
			{
				fileAttr2 |= FILEATTR_READONLY;
			}
			if ((fileAttr & UnitFileAttributes.HIDDEN) != 0)
			{
				fileAttr2 |= FILEATTR_HIDDEN;
			}
			if ((fileAttr & UnitFileAttributes.SYSTEM) != 0)
			{
				fileAttr2 |= FILEATTR_SYSTEM;
			}
			if ((fileAttr & UnitFileAttributes.ARCHIVE) != 0)
			{
				fileAttr2 |= FILEATTR_ARCHIVE;
			}
			// ヘッダ
			PutByte(buf,  SETFILEATTR_REQ_IS_CONFIG, (byte)(isConfig ? 1 : 0));
			// The reserved byte is zeroed and the attribute takes bytes 2 and 3, which keeps the
			// name at 4.
			PutByte(buf,  SETFILEATTR_REQ_RSV, 0);
			PutUShort(buf,SETFILEATTR_REQ_ATTR, fileAttr2);
			// ファイル名
			int nameLen	= PutStr(buf, SETFILEATTR_REQ_PATHNAME, pathName);
			//
			return SETFILEATTR_REQ_PATHNAME + nameLen;
		}

		// GetDiskSpaceのリクエスト作成
		//
		public static int MakeGetDiskSpcReqParm(byte[] buf,
											string drvName, bool isConfig)
		{
			// ヘッダ
			PutByte(buf,  GETDISKSPC_REQ_IS_CONFIG, (byte)(isConfig ? 1 : 0));
			PaddingBy4(buf,	GETDISKSPC_REQ_RSV);
			// ファイル名
			int nameLen	= PutStr(buf, GETDISKSPC_REQ_DRVNAME, drvName);
			//
			return GETDISKSPC_REQ_DRVNAME + nameLen;
		}

		// GetDiskSpaceの応答パラメータ取得
		//
		public static void ParseGetDiskSpcRspParm(byte[] buf, int parmLen,
											out long totalSize, out long freeSize)
		{
			// Both sizes are 8-byte little-endian values, so parmLen must be at least 16.
			totalSize = GetLong(buf, GETDISKSPC_RSP_TOTALSIZE, parmLen);
			freeSize = GetLong(buf, GETDISKSPC_RSP_FREESIZE, parmLen);
		}
	}
}
