/*
 * Validates settings against a data logger unit over a UnitManageClient connection, and reads
 * version and mode information from the unit. Each public method opens its own client from the
 * connection type, address and credentials given to the constructor, and sets fixed timeouts. It
 * then connects, issues one request code and disconnects inside a using block, and parses the
 * reply buffer afterwards. The three validate methods first serialize their settings into a
 * little-endian byte packet led by the project's setting version from DataManager, and return a
 * ValidateResult carrying the unit's result code. GetModuleMode calls getUnitSettingVersion first,
 * so it opens two connections one after the other.
 */
using System;
using GalleRex.HsDataLoggerUnit;
using System.Net;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using System.Text;
using System.IO;
using GalleRex.QD81DL96.HSDLUtil.ComLib;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
	/// <summary>
	/// CPUの検証結果
	/// </summary>
	internal class ValidateResult
	{
		/// <summary>
		/// クラスコード.
		/// </summary>
		private const UInt16 CLASS_CODE = 0;

		//返却コード
		private UInt16 retCode;

		//返却メッセージ
		private string retMessage;

		/// <summary>
		/// 返却値
		/// </summary>
		public UInt16 RetCode
		{
			// Holds 0xffff when the unit's return value does not echo the request code; otherwise
			// it holds the first two reply bytes, as set by SettingValidate.
			get { return retCode; }
			set { retCode = value; }
		}

		/// <summary>
		/// 返却メッセージ
		/// </summary>
		public string RetMessage
		{
			// On success only AccessCpuSettingValidate fills this from the reply text;
			// FtpSettingValidate and MailSettingValidate set it only on a failed request check and
			// otherwise leave it null.
			get { return retMessage; }
			set { retMessage = value; }
		}
	}

	/// <summary>
	/// 設定値検証クラス
	/// </summary>
	internal class SettingValidate
	{
		/// <summary>
		/// クラスコード.
		/// </summary>
		private const UInt16 CLASS_CODE = 0;

		//コネクションタイプ
		private UnitConnectType _unitConnectType;

		//IPアドレス
		private IPAddress _ipAdress;

		//認証ありかどうか
		private bool _bCertify;

		//ユーザ名
		private string _UserName;

		//パスワード
		private string _Password;
		
		/// <summary>
		/// コネクションクラスを生成します。
		/// </summary>
		/// <param name="unitConnectType">接続情報</param>
		/// <param name="ipAdress">IPアドレス</param>
		/// <param name="bCertify">認証あり</param>
		/// <param name="UserName">ユーザ名</param>
		/// <param name="Password">パスワード</param>
		public SettingValidate(UnitConnectType unitConnectType, IPAddress ipAdress, bool bCertify, string UserName, string Password)
		{
			// The address is kept only for IP_ADDRESS and the credentials only when bCertify is
			// true; in every other case those fields stay null, and later methods pass them on as
			// they are.
			_unitConnectType = unitConnectType;
			if (_unitConnectType == UnitConnectType.IP_ADDRESS)
			{
				_ipAdress = ipAdress;
			}
			_bCertify =bCertify;
			if (_bCertify)
			{
				_UserName = UserName;
				_Password = Password;
			}
		}

		/// <summary>
		/// Unitのユニットバージョンを取得します。
		/// </summary>
		/// <returns>ユニットバージョン</returns>
		public UInt32 getUnitVersion()
		{
			// Sends request 0901H and reads the version as the little-endian UInt32 at reply
			// offset 38, parsing the whole 256-byte receive buffer whatever size the unit reports.
			UInt32 ulData;
			UnitManageClient unitClient;
			// IP_ADDRESS builds a client for the stored address, and ETHER_DIRECT builds one with
			// no address and sets a 400 lookup timeout. Any other type uses the address
			// constructor with whatever _ipAdress holds. The same selection and timeouts repeat in
			// each method below.
			if (_unitConnectType == UnitConnectType.IP_ADDRESS)
			{
				unitClient = new UnitManageClient(_unitConnectType, _ipAdress);
				//IPアドレス指定でコネクションを作る場合
			}
			else if (_unitConnectType == UnitConnectType.ETHER_DIRECT)
			{
				unitClient = new UnitManageClient(_unitConnectType);
				//ローカルでコネクションを作る場合
				// リモート接続対応対応
				unitClient.LookupTimeout = 400;
			}
			else
			{
				unitClient = new UnitManageClient(_unitConnectType, _ipAdress); ;
				//シリアルでコネクションを作る場合（不要）
			}

			// 接続タイムアウト値の設定
			unitClient.ConnectTimeout = 10000;
			// 切断タイムアウト値の設定（msec）
			unitClient.DisconnectTimeout = 10000;
			// 同期通信タイムアウト値設定
			unitClient.Timeout = 300000;
			// 非同期LOADメソッドタイムアウト値設定（msec）
			unitClient.AsyncTimeout = 300000;
			// All 256 zero bytes are sent as the request body; ReceiveData starts zeroed, so bytes
			// the unit does not write read back as zero.
			byte[] sendData = new byte[256];
			byte[] ReceiveData = new byte[256];
			int ReceiveDataSize = 0;
			// The using block disposes the client even when Connect or ExecRequest throws; those
			// exceptions are not caught here and reach the caller.
			using (unitClient)
			{
				if (_bCertify)
				{
					unitClient.Connect(_UserName, _Password);
				}
				else
				{
					unitClient.Connect(null, null);
				}
				// ユニット情報要求（ユニットバージョン）（要求コード：0901H）
				unitClient.ExecRequest((UInt16)0x0901, sendData, sendData.Length, ReceiveData, out ReceiveDataSize);
				// On the normal path Disconnect runs before disposal, and the reply is parsed only
				// after the connection is closed.
				unitClient.Disconnect();
			}
			using (MemoryStream byteStream = new MemoryStream(ReceiveData))
			using (BinaryReader fileReader = new BinaryReader(byteStream))
			{
				// Skips bytes 0 to 37; bytes 38 to 41 hold the version, read low byte first.
				fileReader.ReadBytes(38);
				ulData = fileReader.ReadUInt32();
			}
			return ulData;
		}

		/// <summary>
		/// Unitのユニット設定バージョンを取得します。
		/// </summary>
		/// <returns>ユニット設定バージョン</returns>
		public UInt32 getUnitSettingVersion()
		{
			// Uses the same 0901H request as getUnitVersion but reads the four bytes that follow
			// the unit version, at offset 42.
			UInt32 ulData;
			UnitManageClient unitClient;
			if (_unitConnectType == UnitConnectType.IP_ADDRESS)
			{
				unitClient = new UnitManageClient(_unitConnectType, _ipAdress);
				//IPアドレス指定でコネクションを作る場合
			}
			else if (_unitConnectType == UnitConnectType.ETHER_DIRECT)
			{
				unitClient = new UnitManageClient(_unitConnectType);
				//ローカルでコネクションを作る場合
				// リモート接続対応対応
				unitClient.LookupTimeout = 400;
			}
			else
			{
				unitClient = new UnitManageClient(_unitConnectType, _ipAdress); ;
				//シリアルでコネクションを作る場合（不要）
			}

			// 接続タイムアウト値の設定
			unitClient.ConnectTimeout = 10000;
			// 切断タイムアウト値の設定（msec）
			unitClient.DisconnectTimeout = 10000;
			// 同期通信タイムアウト値設定
			unitClient.Timeout = 300000;
			// 非同期LOADメソッドタイムアウト値設定（msec）
			unitClient.AsyncTimeout = 300000;
			byte[] sendData = new byte[256];
			byte[] ReceiveData = new byte[256];
			int ReceiveDataSize = 0;
			using (unitClient)
			{
				if (_bCertify)
				{
					unitClient.Connect(_UserName, _Password);
				}
				else
				{
					unitClient.Connect(null, null);
				}
				// ユニット情報要求（ユニット設定バージョン）（要求コード：0901H）
				unitClient.ExecRequest((UInt16)0x0901, sendData, sendData.Length, ReceiveData, out ReceiveDataSize);
				unitClient.Disconnect();
			}
			// A reply must be at least 46 bytes (offset 42 plus four) to contain this field. For
			// example, a 42-byte reply yields the default 1, which GetModuleMode treats as below
			// 6.
			if (ReceiveDataSize < 46)
			{
				//受信データにユニット設定バージョンなし
				ulData = 1;
			}
			else
			{
				using (MemoryStream byteStream = new MemoryStream(ReceiveData))
				using (BinaryReader fileReader = new BinaryReader(byteStream))
				{
					// Skips the 38 bytes before the unit version and the 4-byte unit version
					// itself.
					fileReader.ReadBytes(42);
					ulData = fileReader.ReadUInt32();
				}
			}
			return ulData;
		}

		/// <summary>
		/// CPU選択接続設定の設定検証
		/// </summary>
		/// <returns>設定検証データ</returns>
		/// <param name="accessCpuData">CPU設定情報</param>
		private byte[] AccessgCpuSettingValidateDataCreate(AccessCpuData accessCpuData)
		{
			// Packet order: setting version, access type, PC series, own unit type, own unit I/O
			// and station, other unit type, its IP, network and station, relay flag,
			// different-network unit type with its I/O, network and station, then the multi-CPU
			// number. Fields carry no tags, so the position and width of each write define the
			// packet.
			DataManager dataManager = DataManager.GetInstance();
			byte[] retData;
			using (MemoryStream byteStream = new MemoryStream())
			using (BinaryWriter fileWriter = new BinaryWriter(byteStream))
			{
				fileWriter.Write(dataManager.ProjectFileHeaderData.UsSettingVersion);

				// Other maps to 2; every other access type maps to 1.
				Int16 s_AccessCpuType = 1;
				if (accessCpuData.AccessCpuType == AccessCpuType.Other )
				{
					s_AccessCpuType = 2;
				}
				fileWriter.Write(s_AccessCpuType);


				// A series not listed below keeps code 0.
				Int16 s_PcSeriesType = 0;
				switch (accessCpuData.PcSeriesType)
				{
					case PcSeriesType.ACpu:
						s_PcSeriesType = 1;
						break;
					case PcSeriesType.FxCpu:
						s_PcSeriesType = 2;
						break;
					case PcSeriesType.AnS:
						s_PcSeriesType = 3;
						break;
					case PcSeriesType.Max:
						s_PcSeriesType = 4;
						break;
				}
				fileWriter.Write(s_PcSeriesType);

				// Codes 1 to 7 follow the listed unit types; any other value writes 0.
				Int16 s_OwnUnitType = 0;
				switch (accessCpuData.OwnUnitType)
				{
					case OwnUnitType.Qcpu:
						s_OwnUnitType = 1;
						break;

					case OwnUnitType.Lcpu:
						s_OwnUnitType = 2;
						break;

					case OwnUnitType.FxCpu:
						s_OwnUnitType = 3;
						break;

					case OwnUnitType.Acpu:
						s_OwnUnitType = 4;
						break;

					case OwnUnitType.QnaCpu:
						s_OwnUnitType = 5;
						break;

					case OwnUnitType.Other:
						s_OwnUnitType = 6;
						break;
					case OwnUnitType.CncInternal:
						s_OwnUnitType = 7;
						break;
				}
				fileWriter.Write(s_OwnUnitType);

				fileWriter.Write(accessCpuData.UiOwnUnitIo);

				fileWriter.Write(accessCpuData.IOwnUnitStationNo);

				// Ethernet writes 1, CcLink writes 2, anything else writes 0.
				Int16 s_OtherUnitType = 0;
				switch (accessCpuData.OtherUnitType)
				{
					case OtherUnitType.Ethernet:
						s_OtherUnitType = 1;
						break;

					case OtherUnitType.CcLink:
						s_OtherUnitType = 2;
						break;
				}
				fileWriter.Write(s_OtherUnitType);

				fileWriter.Write(accessCpuData.OtherUnitIpAddress.UiIpAddress);

				fileWriter.Write(accessCpuData.IOtherUnitNetworkNo);
				fileWriter.Write(accessCpuData.IOtherUnitStationNo);

				// The relay flag goes out as a two-byte 0 or 1.
				Int16 s_BRelay = 0;
				if (accessCpuData.BRelay)
				{
					s_BRelay = 1;
				}
				else
				{
					s_BRelay = 0;
				}
				fileWriter.Write(s_BRelay);

				// Written as a four-byte int, unlike the Int16 codes around it. Code 6 is not
				// used, CncInternal maps to 7, and unlisted values write 0.
				int s_DifferentNetworkUnitType = 0;
				switch (accessCpuData.DifferentNetworkUnitType)
				{
					case DifferentNetworkUnitType.None:
						s_DifferentNetworkUnitType = 1;
						break;
					case DifferentNetworkUnitType.Qcpu:
						s_DifferentNetworkUnitType = 2;
						break;
					case DifferentNetworkUnitType.Lcpu:
						s_DifferentNetworkUnitType = 3;
						break;
					case DifferentNetworkUnitType.FxCpu:
						s_DifferentNetworkUnitType = 4;
						break;
					case DifferentNetworkUnitType.Acpu:
						s_DifferentNetworkUnitType = 5;
						break;
					case DifferentNetworkUnitType.CncInternal:
						s_DifferentNetworkUnitType = 7;
						break;
				}
				fileWriter.Write(s_DifferentNetworkUnitType);

				fileWriter.Write(accessCpuData.UiDifferentNetworkUnitIo);
				fileWriter.Write(accessCpuData.IDifferentNetworkUnitNetworkNo);
				fileWriter.Write(accessCpuData.IDifferentNetworkUnitStationNo);

				// Multi-CPU numbers are zero-based (First is 0, Fourth is 3) and NoSpecify is 4;
				// an unlisted value also writes 0, the same as First.
				Int16 s_MultiCpu = 0;
				switch (accessCpuData.MultiCpuType)
				{
					case MultiCpuType.First:
						s_MultiCpu = 0;
						break;

					case MultiCpuType.Second:
						s_MultiCpu = 1;
						break;

					case MultiCpuType.Third:
					s_MultiCpu= 2;
						break;

					case MultiCpuType.Fourth:
					s_MultiCpu = 3;
						break;

					case MultiCpuType.NoSpecify:
						s_MultiCpu = 4;
						break;
				}
				fileWriter.Write(s_MultiCpu);

				// Flush pushes buffered bytes into the MemoryStream before ToArray copies them
				// out.
				fileWriter.Flush();
				retData = byteStream.ToArray();
			}
			return retData;
		}

		/// <summary>
		/// Unitに対してCPU設定情報を検証させます。
		/// <br>[引 数]アクセス先CPU情報</br>
		/// </summary>
		/// <param name="accessCpuData">アクセス先CPU情報</param>
		/// <returns>検証結果</returns>
		public ValidateResult AccessCpuSettingValidate(AccessCpuData accessCpuData)
		{
			// A null argument throws before any packet is built or any connection is opened.
			if (accessCpuData == null)
			{
				throw new ArgumentNullException();
			}

			DataManager dataManager = DataManager.GetInstance();
			ValidateResult validateResult = new ValidateResult();
			// The packet is built before connecting, so an exception while serializing never
			// leaves a connection open.
			byte[] retData = AccessgCpuSettingValidateDataCreate(accessCpuData);

			UnitManageClient unitClient;
			if (_unitConnectType == UnitConnectType.IP_ADDRESS)
			{
				unitClient = new UnitManageClient(_unitConnectType, _ipAdress);
				//IPアドレス指定でコネクションを作る場合
			}
			else if (_unitConnectType == UnitConnectType.ETHER_DIRECT)
			{
				unitClient = new UnitManageClient(_unitConnectType);
				//ローカルでコネクションを作る場合
				// リモート接続対応対応
				unitClient.LookupTimeout = 400;
			}
			else
			{
				unitClient = new UnitManageClient(_unitConnectType, _ipAdress); ;
				//シリアルでコネクションを作る場合（不要）
			}

			// 接続タイムアウト値の設定
			unitClient.ConnectTimeout = 10000;
			// 切断タイムアウト値の設定（msec）
			unitClient.DisconnectTimeout = 10000;
			// 同期通信タイムアウト値設定
			unitClient.Timeout = 300000;
			// 非同期LOADメソッドタイムアウト値設定（msec）
			unitClient.AsyncTimeout = 300000;

			// The reply buffer holds 100 bytes; the request below passes 50 as the send length for
			// the packet.
			byte[] ReceiveData = new byte[100];
			UInt16 RetCode = 0;
			int ReceiveDataSize = 0;
			using (unitClient)
			{
				if (_bCertify)
				{
					unitClient.Connect(_UserName, _Password);
				}
				else
				{
					unitClient.Connect(null, null);
				}
				// アクセス先CPU検証（要求コード：0A01H）
				RetCode = unitClient.ExecRequest((UInt16)0x0A01, retData, 50, ReceiveData,out ReceiveDataSize);
				unitClient.Disconnect();
			}

			// A reported length larger than the buffer only adds an assert entry; processing
			// continues with that reported size.
			if (ReceiveData.Length < ReceiveDataSize)
			{
				dataManager.AddAssertInfo(new AssertInfo(this.GetType().FullName, "btnTest_Click", "ExecRequest Assert", "ReciveByteBufferSize big reciveByteNum"));
				//受信バイト数が受信バッファより大きい
			}
			
			// The unit's return value counts as success only when it equals the request code
			// 0A01H; otherwise the result is 0xffff with a fixed message and the reply is ignored.
			if ((UInt16)0x0A01 != RetCode)
			{
				dataManager.AddAssertInfo(new AssertInfo(this.GetType().FullName, "btnTest_Click", "ExecRequest Assert", "RequestReturnCode invalid"));
				//要求結果不正
				validateResult.RetCode = 0xffff;
				validateResult.RetMessage = "RequestReturnCode invalid";
			}
			else
			{
				byte[] reciveByteRetCode = new byte[2];
				// The message starts at reply offset 6, and bytes 2 to 5 are skipped. The array is
				// sized ReceiveDataSize minus 2, so a 10-byte reply gives 8 bytes: bytes 6 to 9
				// fill positions 0 to 3, and positions 4 to 7 stay zero.
				byte[] reciveByteRetMessage = new byte[ReceiveDataSize - 2];
				reciveByteRetCode[0] = ReceiveData[0];
				reciveByteRetCode[1] = ReceiveData[1];

				int count;
				for (count = 6; count < ReceiveDataSize; count++)
				{
					reciveByteRetMessage[count - 6] = ReceiveData[count];
				}

				// BitConverter uses the machine's byte order; on little-endian hardware byte 0 is
				// the low byte.
				UInt16 ui_retCode = System.BitConverter.ToUInt16(reciveByteRetCode, 0);
				string s_retMessage;

				string reciveMessage = System.Text.Encoding.ASCII.GetString(reciveByteRetMessage);
				// The ASCII text is cut at the first NUL, which also drops the zero padding left
				// in the array.
				int index = reciveMessage.IndexOf("\0");
				if (index != -1)
				{
					reciveMessage = reciveMessage.Remove(index);
				}
				s_retMessage = reciveMessage;
				
				validateResult.RetCode = ui_retCode;
				validateResult.RetMessage = s_retMessage;
			}
			return validateResult;
		}

		/// <summary>
		/// FTP設定の設定検証
		/// </summary>
		/// <returns>設定検証データ</returns>
		/// <param name="ftpData">FTP設定情報</param>
		private byte[] FtpSettingValidateDataCreate(FtpData ftpData)
		{
			// Packet: setting version, then server name, login user, password and directory
			// requested at widths 64, 32, 16 and 64, then a two-byte mode; that is 178 bytes after
			// the version, and the caller passes 180 as the send length.
			DataManager dataManager = DataManager.GetInstance();
			byte[] retData;
			using (MemoryStream byteStream = new MemoryStream())
			using (BinaryWriter fileWriter = new BinaryWriter(byteStream))
			{
				fileWriter.Write(dataManager.ProjectFileHeaderData.UsSettingVersion);

				byte[] s_strFtpServerName = AppUtil.StringToAsciiBytes(ftpData.StrFtpServerName, 64);
				fileWriter.Write(s_strFtpServerName);

				byte[] s_strLoginUserName = AppUtil.StringToAsciiBytes(ftpData.StrLoginUserName, 32);
				fileWriter.Write(s_strLoginUserName);

				byte[] s_strLoginPassword = AppUtil.StringToAsciiBytes(ftpData.StrLoginPassword, 16);
				fileWriter.Write(s_strLoginPassword);

				byte[] s_strDirectry = AppUtil.StringToAsciiBytes(ftpData.StrDirectry, 64);
				fileWriter.Write(s_strDirectry);

				// Port writes 0 and Passive writes 1; any other value also writes 0.
				Int16 s_FtpModeType = 0;
				switch (ftpData.FtpModeType)
				{
					case FtpModeType.Port:
						s_FtpModeType = 0;
						break;
					case FtpModeType.Passive:
						s_FtpModeType = 1;
						break;
				}
				fileWriter.Write(s_FtpModeType);

				fileWriter.Flush();
				retData = byteStream.ToArray();
			}
			return retData;
		}

		/// <summary>
		/// Unitに対してFTPの設定情報を検証させます。
		/// <br>[引 数]FTPの設定情報</br>
		/// </summary>
		/// <param name="ftpData">FTPの設定情報</param>
		/// <returns>検証結果</returns>
		public ValidateResult FtpSettingValidate(FtpData ftpData)
		{
			// A null argument throws before anything is serialized or sent.
			if (ftpData == null)
			{
				throw new ArgumentNullException();
			}

			DataManager dataManager = DataManager.GetInstance();
			ValidateResult validateResult = new ValidateResult();
			byte[] retData = FtpSettingValidateDataCreate(ftpData);

			UnitManageClient unitClient;
			if (_unitConnectType == UnitConnectType.IP_ADDRESS)
			{
				unitClient = new UnitManageClient(_unitConnectType, _ipAdress);
				//IPアドレス指定でコネクションを作る場合
			}
			else if (_unitConnectType == UnitConnectType.ETHER_DIRECT)
			{
				unitClient = new UnitManageClient(_unitConnectType);
				//ローカルでコネクションを作る場合
				// リモート接続対応対応
				unitClient.LookupTimeout = 400;
			}
			else
			{
				unitClient = new UnitManageClient(_unitConnectType, _ipAdress); ;
				//シリアルでコネクションを作る場合（不要）
			}

			// 接続タイムアウト値の設定
			unitClient.ConnectTimeout = 10000;
			// 切断タイムアウト値の設定（msec）
			unitClient.DisconnectTimeout = 10000;
			// 同期通信タイムアウト値設定
			unitClient.Timeout = 300000;
			// 非同期LOADメソッドタイムアウト値設定（msec）
			unitClient.AsyncTimeout = 300000;

			// Only the two-byte result code is taken from this 100-byte reply buffer.
			byte[] ReceiveData = new byte[100];
			UInt16 RetCode = 0;
			int ReceiveDataSize = 0;
			using (unitClient)
			{
				if (_bCertify)
				{
					unitClient.Connect(_UserName, _Password);
				}
				else
				{
					unitClient.Connect(null, null);
				}
				// FTP設定検証（要求コード：0A02H）
				RetCode = unitClient.ExecRequest((UInt16)0x0A02, retData, 180, ReceiveData, out ReceiveDataSize);
				unitClient.Disconnect();
			}

			// As in AccessCpuSettingValidate, an oversize reported length is only logged.
			if (ReceiveData.Length < ReceiveDataSize)
			{
				dataManager.AddAssertInfo(new AssertInfo(this.GetType().FullName, "btnTest_Click", "ExecRequest Assert", "ReciveByteBufferSize big reciveByteNum"));
				//受信バイト数が受信バッファより大きい
			}
			
			// Success requires the return value to echo 0A02H; RetMessage is set only on failure.
			if ((UInt16)0x0A02 != RetCode)
			{
				dataManager.AddAssertInfo(new AssertInfo(this.GetType().FullName, "btnTest_Click", "ExecRequest Assert", "RequestReturnCode invalid"));
				//要求結果不正
				validateResult.RetCode = 0xffff;
				validateResult.RetMessage = "RequestReturnCode invalid";
			}
			else
			{
				// The first two reply bytes form the result code; the rest of the reply is not
				// read.
				byte[] s_reciveByteRetCode = new byte[2];
				s_reciveByteRetCode[0] = ReceiveData[0];
				s_reciveByteRetCode[1] = ReceiveData[1];

				UInt16 ui_retCode = System.BitConverter.ToUInt16(s_reciveByteRetCode, 0);

				validateResult.RetCode = ui_retCode;
			}
			return validateResult;
		}

		/// <summary>
		/// メール設定の設定検証
		/// </summary>
		/// <returns>設定検証データ</returns>
		/// <param name="mailData">メール設定情報</param>
		/// <param name="index">メール設定情報配列インデックス</param>
		private byte[] MailSettingValidateDataCreate(MailData mailData, int index)
		{
			// Packet: setting version, SMTP server (64), SMTP port as uint, sender address (64),
			// authentication flag and type as UInt16 each, user (32), password (16), POP server
			// (64), POP port as uint and the destination address at index (128). That is 380 bytes
			// after the version; the caller passes 382.
			DataManager dataManager = DataManager.GetInstance();
			byte[] retData;
			using (MemoryStream byteStream = new MemoryStream())
			using (BinaryWriter fileWriter = new BinaryWriter(byteStream))
			{
				fileWriter.Write(dataManager.ProjectFileHeaderData.UsSettingVersion);

				byte[] s_strSmtpServerName = AppUtil.StringToAsciiBytes(mailData.StrSmtpServerName, 64);
				fileWriter.Write(s_strSmtpServerName);

				// Normal and Submission use the fixed ports 25 and 587; any other type takes
				// ISmtpPortOther, cast to uint.
				uint s_iSmtpPortType = 0;
				if (mailData.ISmtpPortType == SmtpPortType.Normal)
				{
					s_iSmtpPortType = 25;
				}
				else if (mailData.ISmtpPortType == SmtpPortType.Submission)
				{
					s_iSmtpPortType = 587;
				}
				else
				{
					s_iSmtpPortType = (uint)mailData.ISmtpPortOther;
				}
				fileWriter.Write(s_iSmtpPortType);

				byte[] s_strMailAddress = AppUtil.StringToAsciiBytes(mailData.StrMailAddress, 64);
				fileWriter.Write(s_strMailAddress);

				UInt16 s_bAuthentication = 0;
				if (mailData.BAuthentication)
				{
					s_bAuthentication = 1;
				}
				fileWriter.Write(s_bAuthentication);

				// The authentication type goes out as its enum value cast to two bytes.
				fileWriter.Write((UInt16)mailData.AuthenticationType);


				byte[] s_strUserName = AppUtil.StringToAsciiBytes(mailData.StrUserName, 32);
				fileWriter.Write(s_strUserName);

				byte[] s_strPassword = AppUtil.StringToAsciiBytes(mailData.StrPassword, 16);
				fileWriter.Write(s_strPassword);

				byte[] s_strPopServerName = AppUtil.StringToAsciiBytes(mailData.StrPopServerName, 64);
				fileWriter.Write(s_strPopServerName);

				// Normal uses port 110; any other type takes IPopPortOther.
				uint s_IPopPortType = 0;
				if (mailData.IPopPortType == PopPortType.Normal)
				{
					s_IPopPortType = 110;
				}
				else
				{
					s_IPopPortType = (uint)mailData.IPopPortOther;
				}
				fileWriter.Write(s_IPopPortType);

				// Only the destination address of the entry at index is sent; MailSettingValidate
				// has already checked that this entry exists.
				byte[] s_strDstMailAddress = AppUtil.StringToAsciiBytes(mailData.MailDetailDataArray[index].StrMailAddress, 128);
				fileWriter.Write(s_strDstMailAddress);

				fileWriter.Flush();
				retData = byteStream.ToArray();
			}
			return retData;
		}


		/// <summary>
		/// Unitに対してメール設定情報を検証させます。
		/// <br>[引 数]メール設定情報配列インデックス</br>
		/// <br>[引 数]メール設定情報</br>
		/// </summary>
		/// <param name="mailData">メール設定情報</param>
		/// <param name="index">メール設定情報配列インデックス</param>
		/// <returns>検証結果</returns>
		public ValidateResult MailSettingValidate(MailData mailData, int index)
		{
			if (mailData == null)
			{
				throw new ArgumentNullException();
			}
			// An index outside the array, or a null entry at that index, also throws
			// ArgumentNullException, before any packet is built.
			if ((index < 0) || (mailData.MailDetailDataArray.Length <= index))
			{
				throw new ArgumentNullException();
			}
			if (mailData.MailDetailDataArray[index] == null)
			{
				throw new ArgumentNullException();
			}

			DataManager dataManager = DataManager.GetInstance();
			ValidateResult validateResult = new ValidateResult();
			byte[] retData = MailSettingValidateDataCreate(mailData, index);

			UnitManageClient unitClient;
			if (_unitConnectType == UnitConnectType.IP_ADDRESS)
			{
				unitClient = new UnitManageClient(_unitConnectType, _ipAdress);
				//IPアドレス指定でコネクションを作る場合
			}
			else if (_unitConnectType == UnitConnectType.ETHER_DIRECT)
			{
				unitClient = new UnitManageClient(_unitConnectType);
				//ローカルでコネクションを作る場合
				// リモート接続対応対応
				unitClient.LookupTimeout = 400;
			}
			else
			{
				unitClient = new UnitManageClient(_unitConnectType, _ipAdress); ;
				//シリアルでコネクションを作る場合（不要）
			}

			// 接続タイムアウト値の設定
			unitClient.ConnectTimeout = 10000;
			// 切断タイムアウト値の設定（msec）
			unitClient.DisconnectTimeout = 10000;
			// 同期通信タイムアウト値設定
			unitClient.Timeout = 300000;
			// 非同期LOADメソッドタイムアウト値設定（msec）
			unitClient.AsyncTimeout = 300000;

			// The mail reply buffer is 400 bytes, larger than the 100 used for the other
			// validations.
			byte[] ReceiveData = new byte[400];
			UInt16 RetCode = 0;
			int ReceiveDataSize = 0;
			using (unitClient)
			{
				if (_bCertify)
				{
					unitClient.Connect(_UserName, _Password);
				}
				else
				{
					unitClient.Connect(null, null);
				}
				// メール設定検証（要求コード：0A03H）
				RetCode = unitClient.ExecRequest((UInt16)0x0A03, retData, 382, ReceiveData, out ReceiveDataSize);
				unitClient.Disconnect();
			}

			if (ReceiveData.Length < ReceiveDataSize)
			{
				dataManager.AddAssertInfo(new AssertInfo(this.GetType().FullName, "btnTest_Click", "ExecRequest Assert", "ReciveByteBufferSize big reciveByteNum"));
				//受信バイト数が受信バッファより大きい
			}
			
			// Success requires 0A03H as the return value; on success RetMessage stays null.
			if ((UInt16)0x0A03 != RetCode)
			{
				dataManager.AddAssertInfo(new AssertInfo(this.GetType().FullName, "btnTest_Click", "ExecRequest Assert", "RequestReturnCode invalid"));
				//要求結果不正
				validateResult.RetCode = 0xffff;
				validateResult.RetMessage = "RequestReturnCode invalid";
			}
			else
			{
				byte[] s_reciveByteRetCode = new byte[2];
				s_reciveByteRetCode[0] = ReceiveData[0];
				s_reciveByteRetCode[1] = ReceiveData[1];

				UInt16 ui_retCode = System.BitConverter.ToUInt16(s_reciveByteRetCode, 0);

				validateResult.RetCode = ui_retCode;
			}
			return validateResult;
		}

		/// <summary>
		/// UnitからモジュールモードのMode情報を取得する
		/// </summary>
		public ModuleMode GetModuleMode()
		{
			// Returns NORMAL without a mode request when the setting version is below 6, and NONE
			// when request 0107H reports a nonzero code. Otherwise it returns the mode read from
			// the reply.
			ModuleMode mode = ModuleMode.NONE;

			// This opens and closes its own connection before the mode request opens a second one.
			uint ulData = this.getUnitSettingVersion();
			// Versions 0 to 5, including the default 1 returned for a short reply, answer NORMAL.
			if (ulData < 6)
			{
				return ModuleMode.NORMAL;
			}

			UnitManageClient unitClient;
			if (this._unitConnectType == UnitConnectType.IP_ADDRESS)
			{
				unitClient = new UnitManageClient(this._unitConnectType, this._ipAdress);
				//IPアドレス指定でコネクションを作る場合
			}
			else if (this._unitConnectType == UnitConnectType.ETHER_DIRECT)
			{
				unitClient = new UnitManageClient(this._unitConnectType);
				//ローカルでコネクションを作る場合
				// リモート接続対応対応
				unitClient.LookupTimeout = 400;
			}
			else
			{
				unitClient = new UnitManageClient(this._unitConnectType, this._ipAdress); ;
				//シリアルでコネクションを作る場合（不要）
			}

			// 接続タイムアウト値の設定
			unitClient.ConnectTimeout = 10000;
			// 切断タイムアウト値の設定（msec）
			unitClient.DisconnectTimeout = 10000;
			// 同期通信タイムアウト値設定
			unitClient.Timeout = 300000;
			// 非同期LOADメソッドタイムアウト値設定（msec）
			unitClient.AsyncTimeout = 300000;

			using (unitClient)
			{
				if (this._bCertify)
				{
					unitClient.Connect(this._UserName, this._Password);
				}
				else
				{
					unitClient.Connect(null, null);
				}

				// Both buffers are 8192 zero bytes, and the full send buffer is passed as the
				// request body.
				const int sendDataSize = 8192;
				byte[] sendData = new byte[sendDataSize];

				const int receiveDataSize = 8192;
				byte[] receiveData = new byte[receiveDataSize];

				// 運転モード状態読込(0107H)
				int readDataSize;
				// The reported size in readDataSize is not used; parsing reads the buffer
				// directly.
				unitClient.ExecRequest((UInt16)0x0107, sendData, sendData.Length, receiveData, out readDataSize);

				using (MemoryStream byteStream = new MemoryStream(receiveData))
				using (System.IO.BinaryReader fileReader = new System.IO.BinaryReader(byteStream))
				{
					// Reply layout: result code at bytes 0 to 1, four bytes at 2 to 5, mode at 6
					// to 7.
					UInt16 retCode = fileReader.ReadUInt16();
					if (retCode != 0x0000)
					{
						return ModuleMode.NONE;
					}
					fileReader.ReadInt32();  // ユニット運転モード設定状態の日付情報分を読み飛ばす
					// The two-byte value is cast directly to ModuleMode, so whatever number the
					// unit sends becomes the result.
					mode = (ModuleMode)(fileReader.ReadUInt16());
				}
			}

			return mode;
		}
	}
}
