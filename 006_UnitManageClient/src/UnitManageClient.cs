/*
 * Manages a session with a data logger unit: it connects over TCP to an IP address, or through the
 * Ethernet communicator when no IP address is used, and keeps the session alive from a background
 * thread. It also runs user-defined requests and file operations (list, get, put, make directory,
 * delete) on that session. Connect must succeed before any request, or CheckConnected throws
 * DISCONNECTED. Request exchanges and keep-alives on the communicator run under CommMtx, so a
 * multi-packet transfer is never split by another exchange. Public methods turn every failure into
 * a UnitManageClientException whose message comes from resources, looked up by operation name and
 * error. The async variants run on their own background thread and raise their progress and
 * completion events through an AsyncOperation created by the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Threading;
using GalleRex.HsDataLoggerUnit.Properties;

namespace GalleRex.HsDataLoggerUnit
{
	/// <summary>
	/// HS-DataLoggerユニットの管理クライアント
	/// (接続・ユーザー定義要求・CFカード上のファイル操作)
	/// </summary>
	public class UnitManageClient : IDisposable
	{
		//---------------------------------------------------------------------
		// 定数
		//---------------------------------------------------------------------
		/// <summary>IPアドレス指定(TCP)のユニット側ポート番号</summary>
		public const int DEFAULT_TCP_PORT = 49902;
		/// <summary>Ethernet直接接続(UDP)のユニット側ポート番号</summary>
		public const int DEFAULT_ETHER_PORT = 49903;

		private const ushort FUNC_ID = LibErrorInfo.UNIT_MANAGE_CLIENT_FUNC_ID;

		//---------------------------------------------------------------------
		// フィールド
		//---------------------------------------------------------------------
		private UnitConnectType PropConnectType;
		private IPAddress PropIPAddress;
		private BaseCommunicator Comm;
		/// <summary>
		/// Held by ExecRequest, ExecFileRequest, the keep-alive loop and Disconnect, so only one
		/// exchange uses Comm at a time.
		/// </summary>
		private object CommMtx = new object();
		private Thread KeepAliveThread;
		/// <summary>
		/// Volatile because Disconnect writes it on the caller's thread while KeepAliveLoop reads
		/// it on its own thread.
		/// </summary>
		private volatile bool IsConnected;

		//---------------------------------------------------------------------
		// プロパティ(ミリ秒、-1:無限待ち)
		//---------------------------------------------------------------------
		public int ConnectTimeout = 10000;
		public int DisconnectTimeout = 10000;
		/// <summary>
		/// Timeout is used by the synchronous calls and ExecRequest, and AsyncTimeout by
		/// GetFileAsync and PutFileAsync.
		/// </summary>
		public int Timeout = 30000;
		public int AsyncTimeout = 30000;
		/// <summary>
		/// Only passed to the EtherCommunicator constructor, so it matters only for connection
		/// types other than IP_ADDRESS.
		/// </summary>
		public int LookupTimeout = 400;

		//---------------------------------------------------------------------
		// イベント
		//---------------------------------------------------------------------
		public event UnitExecRequestCompletedEventHandler ExecRequestCompleted;
		/// <summary>
		/// The progress events fire only from the async methods, because NotifyProgress returns at
		/// once when no AsyncOperation is given.
		/// </summary>
		public event UnitGetFileProgressChangedEventHandler GetFileProgressChanged;
		public event UnitGetFileCompletedEventHandler GetFileCompleted;
		public event UnitPutFileProgressChangedEventHandler PutFileProgressChanged;
		public event UnitPutFileCompletedEventHandler PutFileCompleted;

		//---------------------------------------------------------------------
		// コンストラクタ
		//---------------------------------------------------------------------
		public UnitManageClient(UnitConnectType connectType, IPAddress ipAddress)
		{
			PropConnectType = connectType;
			PropIPAddress = ipAddress;
		}

		public UnitManageClient(UnitConnectType connectType)
			: this(connectType, null)
		{
		}

		//---------------------------------------------------------------------
		// 接続・切断
		//---------------------------------------------------------------------
		public void Connect(string userName, string password)
		{
			// A second Connect without Disconnect throws CONNECT_ALREADY rather than replacing the
			// current communicator.
			if (IsConnected)
			{
				throw MakeException(new UnitManageClientException(UnitManageClientError.CONNECT_ALREADY, FUNC_ID, LibErrorInfo.UNIQUE_CODE(1)), "CONNECT");
			}
			try
			{
				if (PropConnectType == UnitConnectType.IP_ADDRESS)
				{
					Comm = new TcpCommunicator(PropIPAddress, DEFAULT_TCP_PORT);
				}
				else
				{
					// Any connection type other than IP_ADDRESS ends up here, and the stored IP
					// address is ignored.
					Comm = new EtherCommunicator(DEFAULT_ETHER_PORT, LookupTimeout);
				}
				// Null credentials are sent as empty strings.
				Comm.Connect(userName ?? "", password ?? "", ConnectTimeout, false);
			}
			catch (Exception e)
			{
				throw MakeException(e, "CONNECT");
			}
			// Set only after Comm.Connect returns, so a failed connect leaves the client
			// disconnected and starts no keep-alive thread.
			IsConnected = true;
			KeepAliveThread = new Thread(KeepAliveLoop);
			// A background thread, so it does not keep the process alive if Disconnect is never
			// called.
			KeepAliveThread.IsBackground = true;
			KeepAliveThread.Start();
		}

		public void Disconnect()
		{
			if (!IsConnected)
			{
				return;
			}
			// Clearing the flag first lets KeepAliveLoop leave within about 100 ms, and Join waits
			// for that, so no keep-alive can start once the disconnect sequence has begun.
			IsConnected = false;
			KeepAliveThread.Join();
			try
			{
				lock (CommMtx)
				{
					Comm.Disconnect(DisconnectTimeout);
					Comm.DstrbEndReceive();
					Comm.DstrbDisconnect(DisconnectTimeout);
				}
			}
			catch (Exception e)
			{
				// IsConnected is already false here, so a later Disconnect or Dispose returns
				// without retrying.
				throw MakeException(e, "DISCONNECT");
			}
		}

		public void Dispose()
		{
			try
			{
				// MakeException always returns a UnitManageClientException, so any failure from
				// Disconnect is dropped here.
				Disconnect();
			}
			catch (UnitManageClientException)
			{
			}
		}

		// KEEP_ALIVE_CYCLE毎にキープアライブを送る
		private void KeepAliveLoop()
		{
			// The int subtraction wraps, so the elapsed time stays right across a TickCount
			// rollover: if last is int.MaxValue-50 and now is int.MinValue+50, the difference is
			// 101.
			int last = Environment.TickCount;
			while (IsConnected)
			{
				// A short poll keeps Disconnect's Join wait brief, while a keep-alive is still
				// sent only once per KEEP_ALIVE_CYCLE.
				Thread.Sleep(100);
				if (Environment.TickCount - last < BaseCommunicator.KEEP_ALIVE_CYCLE)
				{
					continue;
				}
				last = Environment.TickCount;
				// During a long file transfer this waits until the transfer releases the lock.
				lock (CommMtx)
				{
					Comm.KeepAliveRoutine();
				}
			}
		}

		//---------------------------------------------------------------------
		// ユーザー定義要求
		//---------------------------------------------------------------------
		public ushort ExecRequest(ushort requestCode, byte[] requestData, int requestSize,
								  byte[] responseData, out int responseSize)
		{
			// The request goes out as a single packet (the last-packet flag is true). The raw
			// response code is returned unchecked, unlike the file operations, which throw unless
			// it is RSP_OK.
			ushort rspCode;
			bool isLastRsp;
			try
			{
				lock (CommMtx)
				{
					CheckConnected();
					Comm.ExecUserDefRequest(requestCode, requestData, requestSize, true,
						out rspCode, responseData, out responseSize, out isLastRsp, Timeout, false, this);
				}
			}
			catch (Exception e)
			{
				throw MakeException(e, "EXECREQ");
			}
			return rspCode;
		}

		//---------------------------------------------------------------------
		// ファイル操作
		//---------------------------------------------------------------------
		public UnitFileInfo[] GetFileList(string dirName, bool isConfig)
		{
			try
			{
				CheckConnected();
				// The request parameters are built in a buffer of the communicator's parameter
				// buffer size.
				byte[] req = new byte[Comm.GetParmBufSize()];
				int reqLen = FilePacket.MakeGetFileListReqParm(req, dirName, isConfig);
				byte[] rsp = ExecFileRequest(FilePacket.REQCODE_GETFILELIST, req, reqLen, null, 0, Timeout, false, null, null);
				List<UnitFileInfo> list = new List<UnitFileInfo>();
				FilePacket.ParseGetFileListRspParm(rsp, rsp.Length, list);
				// An empty listing gives null, not an empty array.
				return list.Count == 0 ? null : list.ToArray();
			}
			catch (Exception e)
			{
				throw MakeException(e, "GETFILELIST");
			}
		}

		public byte[] GetFile(string fileName, bool isConfig)
		{
			try
			{
				return GetFileSub(fileName, isConfig, Timeout, false, null, null);
			}
			catch (Exception e)
			{
				throw MakeException(e, "GETFILE");
			}
		}

		public void GetFileAsync(string fileName, bool isConfig, object userState)
		{
			// The operation captures the caller's synchronization context, so the progress and
			// completion handlers run there, for example on a UI thread.
			AsyncOperation op = AsyncOperationManager.CreateOperation(userState);
			RunAsync(delegate
			{
				byte[] data = null;
				UnitManageClientException ex = null;
				bool isCanceled = false;
				try
				{
					data = GetFileSub(fileName, isConfig, AsyncTimeout, true, op, userState);
				}
				catch (CanceledException)
				{
					isCanceled = true;
				}
				catch (Exception e)
				{
					ex = MakeException(e, "GETFILE");
				}
				// Completion is posted once per call, whether it succeeds, fails or is canceled.
				// On failure data is null and the reported size is 0.
				op.PostOperationCompleted(delegate
				{
					if (GetFileCompleted != null)
					{
						GetFileCompleted(userState, ex != null, isCanceled, ex, data == null ? 0 : data.Length, data);
					}
				}, null);
			});
		}

		public void PutFile(string fileName, byte[] fileData, int fileSize, bool writeForce, bool isConfig)
		{
			try
			{
				PutFileSub(fileName, fileData, fileSize, writeForce, isConfig, Timeout, false, null, null);
			}
			catch (Exception e)
			{
				throw MakeException(e, "PUTFILE");
			}
		}

		public void PutFileAsync(string fileName, byte[] fileData, int fileSize, bool writeForce, bool isConfig, object userState)
		{
			AsyncOperation op = AsyncOperationManager.CreateOperation(userState);
			RunAsync(delegate
			{
				UnitManageClientException ex = null;
				bool isCanceled = false;
				long sent = 0;
				try
				{
					PutFileSub(fileName, fileData, fileSize, writeForce, isConfig, AsyncTimeout, true, op, userState);
					// Set only after the whole upload succeeds, so a canceled or failed upload
					// reports 0 even if some chunks were sent.
					sent = fileSize;
				}
				catch (CanceledException)
				{
					isCanceled = true;
				}
				catch (Exception e)
				{
					ex = MakeException(e, "PUTFILE");
				}
				op.PostOperationCompleted(delegate
				{
					if (PutFileCompleted != null)
					{
						PutFileCompleted(userState, ex != null, isCanceled, ex, sent);
					}
				}, null);
			});
		}

		public void MakeDir(string dirName, bool isConfig)
		{
			try
			{
				CheckConnected();
				byte[] req = new byte[Comm.GetParmBufSize()];
				int reqLen = FilePacket.MakeMkDirReqParm(req, dirName, isConfig);
				ExecFileRequest(FilePacket.REQCODE_MKDIR, req, reqLen, null, 0, Timeout, false, null, null);
			}
			catch (Exception e)
			{
				throw MakeException(e, "MKDIR");
			}
		}

		public void DeleteFile(string pathName, bool isConfig)
		{
			try
			{
				CheckConnected();
				byte[] req = new byte[Comm.GetParmBufSize()];
				int reqLen = FilePacket.MakeDeleteFileReqParm(req, pathName, isConfig);
				ExecFileRequest(FilePacket.REQCODE_DELFILE, req, reqLen, null, 0, Timeout, false, null, null);
			}
			catch (Exception e)
			{
				throw MakeException(e, "DELFILE");
			}
		}

		/// <summary>
		/// 実行中の非同期処理を中断する
		/// </summary>
		public void CancelAsync()
		{
			// Only async calls pass cancelCheck as true, so synchronous operations ignore this
			// flag. RunAsync clears it when the next async call starts, so a cancel made before
			// that call has no effect on it.
			if (Comm != null)
			{
				Comm.SetCancelStatus(true);
			}
		}

		//---------------------------------------------------------------------
		// 内部処理
		//---------------------------------------------------------------------
		private void RunAsync(ThreadStart work)
		{
			// Clears any earlier cancel request before the new work starts.
			if (Comm != null)
			{
				Comm.SetCancelStatus(false);
			}
			Thread th = new Thread(work);
			th.IsBackground = true;
			th.Start();
		}

		private void CheckConnected()
		{
			if (!IsConnected)
			{
				// Thrown without a message. The public callers pass it through MakeException.
				throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, FUNC_ID, LibErrorInfo.UNIQUE_CODE(2));
			}
		}

		private byte[] GetFileSub(string fileName, bool isConfig, int timeout, bool cancelCheck, AsyncOperation op, object userState)
		{
			CheckConnected();
			byte[] req = new byte[Comm.GetParmBufSize()];
			int reqLen = FilePacket.MakeGetFileReqParm(req, fileName, isConfig);
			byte[] rsp = ExecFileRequest(FilePacket.REQCODE_GETFILE, req, reqLen, null, 0, timeout, cancelCheck, op, userState);
			long fileSize;
			int dataOffs;
			FilePacket.ParseGetFileRspParm(rsp, rsp.Length, out fileSize, out dataOffs);
			// The data after dataOffs must match the declared file size exactly. For example, with
			// dataOffs 12 and fileSize 100, the joined response must be 112 bytes long.
			if (rsp.Length - dataOffs != fileSize)
			{
				throw new UnitManageClientException(UnitManageClientError.INVALID_RESPONSE, FUNC_ID, LibErrorInfo.UNIQUE_CODE(3));
			}
			byte[] data = new byte[fileSize];
			Array.Copy(rsp, dataOffs, data, 0, data.Length);
			return data;
		}

		private void PutFileSub(string fileName, byte[] fileData, int fileSize, bool writeForce, bool isConfig,
								int timeout, bool cancelCheck, AsyncOperation op, object userState)
		{
			CheckConnected();
			byte[] req = new byte[Comm.GetParmBufSize()];
			// fileSize, not fileData.Length, decides how many bytes are sent.
			int reqLen = FilePacket.MakePutFileReqParm(req, fileName, fileSize, writeForce, isConfig);
			ExecFileRequest(FilePacket.REQCODE_PUTFILE, req, reqLen, fileData, fileSize, timeout, cancelCheck, op, userState);
		}

		/// <summary>
		/// ファイル要求を実行する。
		/// 要求: 先頭要求(req)の後、送信データ(data)をパラメータバッファ長ずつ継続要求で送る。
		/// 応答: 継続応答を全て受け取り、連結して返す。
		/// 応答コードがRSP_OK以外ならUNIT_*のエラーとする。
		/// </summary>
		private byte[] ExecFileRequest(ushort reqCode, byte[] req, int reqLen, byte[] data, int dataLen,
									   int timeout, bool cancelCheck, AsyncOperation op, object userState)
		{
			lock (CommMtx)
			{
				int bufSize = Comm.GetParmBufSize();
				byte[] rspBuf = new byte[bufSize];
				ushort rspCode;
				int rspLen;
				bool isLastRsp;
				int sent = 0;
				// With no data, the first packet is marked last and a response is expected at
				// once. Otherwise the loop sends data in chunks of the buffer size until the
				// communicator reports a response. For example, with bufSize 1024 and dataLen
				// 2500, the chunks are 1024, 1024 and 452 bytes, and only the third is marked
				// last.
				bool gotRsp = Comm.ExecUserDefRequest(reqCode, req, reqLen, dataLen == 0,
					out rspCode, rspBuf, out rspLen, out isLastRsp, timeout, cancelCheck, this);
				while (!gotRsp)
				{
					int len = Math.Min(bufSize, dataLen - sent);
					byte[] chunk = new byte[len];
					Array.Copy(data, sent, chunk, 0, len);
					sent += len;
					gotRsp = Comm.SendNextUserDefRequest(reqCode, chunk, len, sent == dataLen,
						out rspCode, rspBuf, out rspLen, out isLastRsp, timeout, cancelCheck, this);
					// Reports progress after each chunk. This does nothing for synchronous calls,
					// whose op is null.
					NotifyProgress(op, userState, true, sent, dataLen);
				}
				// Only this first response code is checked. The codes of continuation responses
				// are not examined.
				if (rspCode != FilePacket.RSP_OK)
				{
					throw new UnitManageClientException(ConvertRspCode(rspCode), FUNC_ID, rspCode);
				}
				List<byte> rsp = new List<byte>();
				long total = -1;
				while (true)
				{
					// Math.Min keeps the copy inside rspBuf even if rspLen is larger than the
					// buffer.
					for (int i = 0; i < Math.Min(rspLen, bufSize); i++)
					{
						rsp.Add(rspBuf[i]);
					}
					// The total file size is read once, from the first GETFILE response, at the
					// GETFILE_RSP_FILESIZE offset.
					if (reqCode == FilePacket.REQCODE_GETFILE && total < 0)
					{
						total = FilePacket.GetLong(rspBuf, FilePacket.GETFILE_RSP_FILESIZE, rspLen);
					}
					if (reqCode == FilePacket.REQCODE_GETFILE)
					{
						// Progress counts the bytes received past GETFILE_RSP_FILEDATA, so the
						// response header is not counted as file data.
						NotifyProgress(op, userState, false, rsp.Count - FilePacket.GETFILE_RSP_FILEDATA, total);
					}
					if (isLastRsp)
					{
						break;
					}
					Comm.RecvNextUserDefResponse(out rspCode, rspBuf, out rspLen, out isLastRsp, timeout, cancelCheck);
				}
				return rsp.ToArray();
			}
		}

		private void NotifyProgress(AsyncOperation op, object userState, bool isPut, long cur, long total)
		{
			if (op == null)
			{
				return;
			}
			// The event is checked on the captured context when the posted delegate runs, not when
			// Post is called.
			op.Post(delegate
			{
				if (isPut && PutFileProgressChanged != null)
				{
					PutFileProgressChanged(userState, cur, total);
				}
				else if (!isPut && GetFileProgressChanged != null)
				{
					GetFileProgressChanged(userState, cur, total);
				}
			}, null);
		}

		/// <summary>
		/// ファイル要求の応答コードをエラーコードに変換する
		/// </summary>
		private static UnitManageClientError ConvertRspCode(ushort rspCode)
		{
			// RSP_UNSUPP and RSP_INVLD_REQ both become INVALID_REQUEST, and any code not listed
			// becomes GENERAL_ERROR.
			switch (rspCode)
			{
				case FilePacket.RSP_UNSUPP:
				case FilePacket.RSP_INVLD_REQ:		return UnitManageClientError.INVALID_REQUEST;
				case FilePacket.RSP_NO_MEM:			return UnitManageClientError.UNIT_NO_MEMORY;
				case FilePacket.RSP_IO_ERROR:		return UnitManageClientError.UNIT_FILE_IO_ERROR;
				case FilePacket.RSP_NOT_OPEN:		return UnitManageClientError.UNIT_FILE_NOT_OPENED;
				case FilePacket.RSP_TOOLONG_PATH:	return UnitManageClientError.UNIT_PATH_TOO_LONG;
				case FilePacket.RSP_BAD_PATH:		return UnitManageClientError.UNIT_BAD_PATHNAME;
				case FilePacket.RSP_FILE_NOEXST:	return UnitManageClientError.UNIT_FILE_NOT_FOUND;
				case FilePacket.RSP_ACSS_DENIED:	return UnitManageClientError.UNIT_FILE_ACCESS_DENIED;
				case FilePacket.RSP_IS_DIR:			return UnitManageClientError.UNIT_IS_NOT_FILE;
				case FilePacket.RSP_NOT_DIR:		return UnitManageClientError.UNIT_IS_NOT_DIR;
				case FilePacket.RSP_FILE_EXIST:		return UnitManageClientError.UNIT_FILE_EXIST;
				case FilePacket.RSP_RDONLY:			return UnitManageClientError.UNIT_READONLY_FILE;
				case FilePacket.RSP_DSK_FULL:		return UnitManageClientError.UNIT_DISK_FULL;
				case FilePacket.RSP_CF_DISABLE:		return UnitManageClientError.UNIT_DISK_DISABLE;
				default:							return UnitManageClientError.GENERAL_ERROR;
			}
		}

		/// <summary>
		/// 例外をUnitManageClientExceptionにし、処理名(MSG_処理名_エラー名)のメッセージを設定する
		/// </summary>
		private static UnitManageClientException MakeException(Exception e, string opName)
		{
			UnitManageClientException ex = e as UnitManageClientException;
			if (ex == null)
			{
				// A foreign TimeoutException becomes TIMEOUT and anything else becomes
				// GENERAL_ERROR. The original exception is passed to the new exception's
				// constructor.
				UnitManageClientError code = (e is TimeoutException) ? UnitManageClientError.TIMEOUT : UnitManageClientError.GENERAL_ERROR;
				ex = new UnitManageClientException(code, FUNC_ID, LibErrorInfo.UNIQUE_CODE(4), e);
			}
			string name;
			switch (ex.ErrorCode)
			{
				case UnitManageClientError.INVALID_PASSWORD:	name = "INVALID_PSWD"; break;
				case UnitManageClientError.INVALID_REQUEST:		name = "INVALID_REQ"; break;
				case UnitManageClientError.INVALID_RESPONSE:	name = "INVALID_RSP"; break;
				case UnitManageClientError.UNIT_NOT_FOUND:		name = "NO_UNIT"; break;
				case UnitManageClientError.MANY_UNIT_FOUND:		name = "MANY_UNIT"; break;
				case UnitManageClientError.CONNECT_OVER:		name = "OVER"; break;
				case UnitManageClientError.CONNECT_ALREADY:		name = "ALREADY"; break;
				case UnitManageClientError.CONNECT_REFUSED:		name = "REFUSED"; break;
				case UnitManageClientError.CONNECT_UNIT_ERROR:	name = "UNIT_ERROR"; break;
				case UnitManageClientError.GENERAL_ERROR:
				case UnitManageClientError.UNKNOWN_ERROR:		name = "SYSTEM_ERROR"; break;
				// Other codes use the enum name as they stand. For example, UNIT_DISK_FULL during
				// "GETFILE" looks up MSG_GETFILE_UNIT_DISK_FULL.
				default:										name = ex.ErrorCode.ToString(); break;
			}
			// ResourceManager.GetString gives null for a missing key, so an unknown combination
			// falls back to the operation's SYSTEM_ERROR text. An existing exception is changed in
			// place rather than copied.
			ex.SetMessage(Resources.ResourceManager.GetString("MSG_" + opName + "_" + name)
						  ?? Resources.ResourceManager.GetString("MSG_" + opName + "_SYSTEM_ERROR"));
			return ex;
		}
	}
}
