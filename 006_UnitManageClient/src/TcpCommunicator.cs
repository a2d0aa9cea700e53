/*
 * Implements a TCP client for a peer unit on top of BaseCommunicator. One socket carries request
 * and response packets, and an optional second socket, whose port comes from the connect response,
 * receives pushed distribution data. Both sockets run non-blocking, and every wait is a Select or
 * Poll cut into slices of about 500 ms, so cancellation, timeouts and the shared IsDisconnected
 * flag are rechecked between slices. Connect has to run first, because the send and receive paths
 * use Sckt; user-defined requests then pass through SendUserDefRequest and RecvUserDefResponse,
 * while a keep-alive thread sends NOPs under KpAlvMtx whenever KpAlvFlag allows. Interrupted sends
 * and receives are remembered in TxRestLen and RxCurLen, so the next call resumes the byte stream
 * at the right packet position.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// TCP/IP対向機器通信クラスです。
/// </summary>
namespace GalleRex.HsDataLoggerUnit
{
    /// <summary>
    /// TCP/IP対向機器通信クラスです。
    /// </summary>
    /// <remarks>
    /// 【機　能】<br></br>
    ///  TCP/IPプロトコルで通信を行います。
    /// 
    /// 【特記事項】<br></br>
    /// (1) 本クラスはスレッドセーフではありません。<br></br>　<br></br>
    ///
    /// 履歴：2009.01.14　新規作成<br></br>
    /// </remarks>
    internal class TcpCommunicator : BaseCommunicator
    {
        /// <summary>
        /// 中断要求チェック周期[単位：ミリ秒]
        /// </summary>
        private const int CANCEL_CHECK_INTERVAL = 500;

        /// <summary>
        /// 中断処理後のタイムアウト値[単位：ミリ秒]
        /// </summary>
        private const int AFTER_CANCEL_TIMEOUT = 500;

        /// <summary>
        /// 配信終了確認周期[単位：ミリ秒]
        /// </summary>
        private const int DSTRB_END_CHECK_INTERVAL = 500;

        /// <summary>
        /// 受信タイムアウト値あり送信要求フラグ
        /// </summary>
        private const int TMOUT_TYPE_RX = 1;

        /// <summary>
        /// キープアライブタイムアウト
        /// </summary>
        private const int TMOUT_TYPE_KPALV = 2;

        /// <summary>
        /// NOP送信要求フラグ
        /// </summary>
        private const int TMOUT_TYPE_TXNOP = 3;

        /// <summary>
        /// エラー情報の機能ID
        /// </summary>
        private const ushort ComponentNoAPI = LibErrorInfo.TCP_COMMUNICATOR_FUNC_ID;

        /// <summary>
        /// IPアドレスオブジェクト
        /// </summary>
        private IPAddress IPAddr;

        /// <summary>
        /// ポート番号
        /// </summary>
        private int Port;

        /// <summary>
        /// ソケットオブジェクト
        /// </summary>
        private Socket Sckt;

        /// <summary>
        /// 切断後フラグ
        /// </summary>
        private bool IsDisconnected;

        /// <summary>
        /// 送信シーケンスNo.
        /// </summary>
        private uint SeqNo;

        /// <summary>
        /// ユーザ定義要求番号
        /// </summary>
        private uint ReqNo;

        /// <summary>
        /// 要求電文パラメータシーケンス番号
        /// </summary>
        private uint ReqParmNo;

        /// <summary>
        /// 応答電文パラメータシーケンス番号
        /// </summary>
        private uint RspParmNo;

        /// <summary>
        /// 送信パケットバッファ
        /// </summary>
        private byte[] TxPktBuf;

        /// <summary>
        /// 受信パケットバッファ
        /// </summary>
        private byte[] RxPktBuf;

        /// <summary>
        /// 一時バッファ(送受兼用)
        /// </summary>
        private byte[] TmpBuf;

        /// <summary>
        /// 受信パケットサイズ
        /// </summary>
        private int RxPktLen;

        /// <summary>
        /// 受信パケット現在サイズ
        /// </summary>
        private int RxCurLen;

        /// <summary>
        /// 送信パケットサイズ(前回送信時)
        /// </summary>
        private int TxOldPktLen;

        /// <summary>
        /// 送信パケット残サイズ(前回送信時)
        /// </summary>
        private int TxRestLen;

        /// <summary>
        /// キープアライブ処理用排他制御オブジェクト
        /// </summary>
        private object KpAlvMtx;

        /// <summary>
        /// キープアライブ要求フラグ
        /// </summary>
        private bool KpAlvFlag;

        /// <summary>
        /// 最終受信時刻
        /// </summary>
        private int LastRxTime;

        /// <summary>
        /// TCPIP通信電文ヘッダ情報
        /// </summary>
        private TcpPacket.Header Header;

        /// <summary>
        /// ユーザ定義対向機器応答電文情報
        /// </summary>
        private TcpPacket.UserDefData UserDefRsp;

        /// <summary>
        /// 配信用ソケットオブジェクト
        /// </summary>
        private Socket DstrbSckt;

        /// <summary>
        /// 配信終了要求フラグ
        /// </summary>
        private bool DstrbEndFlag;

        /// <summary>
        /// 配信用一時バッファ
        /// </summary>
        private byte[] DstrbTmpBuf;

        /// <summary>
        /// 配信用ヘッダ情報
        /// </summary>
        private TcpPacket.DstrbHeader DstrbHeader;

        /// <summary>
        /// TCP/IP対向機器通信クラスのコンストラクタです。
        /// </summary>
        /// <param name="ipAddr">IPアドレスオブジェクト</param>
        /// <param name="port">ポート番号</param>
        /// <exception cref="ArgumentNullException">
        /// 引数<paramref name="ipAddr"/>にnullが指定された場合
        /// </exception>
        /// <remarks>
        /// 【機　能】<br></br>
        ///  TCP/IP対向機器通信クラスのコンストラクタです。<br></br>
        /// </remarks>
        public TcpCommunicator(IPAddress ipAddr, int port)
        {
            // 引数チェック
            if (ipAddr == null)
            {
                // A null address is rejected before any buffer is allocated. The port is not
                // range-checked here, so an invalid port only fails later, when ConnectSub builds
                // its IPEndPoint.
                throw new ArgumentNullException();
            }

            IPAddr = ipAddr;    // IPアドレスオブジェクト
            Port = port;    // ポート番号

            IsDisconnected = false; // 切断後フラグ
            // Sckt stays null until Connect succeeds. Disconnect and DisposeSocket set it back to
            // null.
            Sckt = null;    // ソケットオブジェクト

            // SeqNo is stamped into each outgoing packet. It advances only after SendPacket has
            // written a whole packet, and SendNopRequest steps it back for NOPs.
            SeqNo = 0;      // 送信シーケンスNo.

            // ReqNo is incremented once per ExecUserDefRequest. RecvUserDefRspPkt skips any
            // user-defined response whose ReqNo differs, so replies to an earlier request are
            // ignored.
            ReqNo = 0;  // ユーザ定義要求番号
            ReqParmNo = 0;  // 要求電文パラメータシーケンス番号
            RspParmNo = 0;  // 応答電文パラメータシーケンス番号

            // Each packet buffer holds one packet of MAX_PKT_LEN bytes. When an oversized incoming
            // packet is drained in RecvPacketSub, RxPktBuf is also used as the place its bytes are
            // thrown away.
            TxPktBuf = new byte[TcpPacket.MAX_PKT_LEN];  // 送信パケットバッファ
            RxPktBuf = new byte[TcpPacket.MAX_PKT_LEN];  // 受信パケットバッファ
            // The 80 bytes of TmpBuf set the chunk size that SendRestData uses for filler bytes,
            // so a large unsent remainder is written in pieces of at most 80.
            TmpBuf = new byte[80];   // 一時バッファ(送受兼用)

            // RxPktLen and RxCurLen persist between calls. If a receive times out in the middle of
            // a packet, the next RecvPacketSub resumes at RxCurLen instead of reading a new size
            // field.
            RxPktLen = 0;   // 受信パケットサイズ
            RxCurLen = 0;   // 受信パケット現在サイズ
            // These two are nonzero only after a send stopped after some of its bytes had gone
            // out. SendRestData consumes them before the next packet is sent.
            TxOldPktLen = 0;    // 送信パケットサイズ(前回送信時)
            TxRestLen = 0;  // 送信パケット残サイズ(前回送信時)

            // KpAlvMtx serializes KeepAliveRoutine, which runs on another thread, against
            // SetKeepAliveCall. KpAlvFlag is only written under this lock.
            KpAlvMtx = new Object();    // キープアライブ処理用排他制御オブジェクト
            KpAlvFlag = false;          // キープアライブ要求フラグ
            // LastRxTime is refreshed on every successful receive on Sckt and whenever keep-alive
            // resumes. CalcRxPktWaitTime and KeepAliveRoutine measure silence from it.
            LastRxTime = 0; // 最終受信時刻

            Header = new TcpPacket.Header();    // TCPIP通信電文ヘッダ情報

            UserDefRsp = new TcpPacket.UserDefData();   // ユーザ定義対向機器応答電文情報

            // DstrbSckt stays null when the connect response gives port 0. DstrbRecvPacket then
            // only waits for DstrbEndFlag.
            DstrbSckt = null;   // 配信用ソケットオブジェクト
            DstrbEndFlag = false;   // 配信終了要求フラグ
            // DstrbTmpBuf is separate from TmpBuf because the distribution receive path is called
            // from its own thread, so the two paths do not share scratch space.
            DstrbTmpBuf = new byte[80];    // 配信用一時バッファ
            DstrbHeader = new TcpPacket.DstrbHeader();  // 配信用ヘッダ情報
        }

        /// <summary>
        /// 対向機器に接続します。
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="port">ポート番号</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <returns>ソケットオブジェクト</returns>
        /// <exception cref="UnitManageClientException">
        /// UnitManageClient内部で異常が発生した場合
        /// </exception>
        protected Socket ConnectSub(IPAddress ipAddr, int port, int timeout, bool cancelCheck)
        {
            // Opens a non-blocking TCP socket and waits for the connection in slices of at most
            // CANCEL_CHECK_INTERVAL ms. The socket is returned still non-blocking, which SendSub,
            // RecvSub and DstrbRecvSub rely on. On every failure path the socket is closed before
            // the exception is thrown, so the caller never has to release it.
            Socket sckt = null; // ソケットオブジェクト
            // Each list has a single entry. Socket.Select prunes each list down to the ready
            // sockets, which is why both lists are cleared and refilled on every pass.
            ArrayList checkRead = new ArrayList(1); // 書込可検査リスト
            ArrayList checkError = new ArrayList(1);    // エラー検査リスト
            IPEndPoint endpoint = new IPEndPoint(ipAddr, port); // エンドポイント
            int timeoutBlock;   // チェック時間[単位：ミリ秒]

            // ソケットオブジェクト生成
            sckt = new Socket(AddressFamily.InterNetwork,
                              SocketType.Stream,
                              ProtocolType.Tcp);

            // 非同期モードに設定
            sckt.Blocking = false;

            // ソケット接続
            try
            {
                // On a non-blocking socket, Connect normally throws EWOULDBLOCK while the
                // handshake goes on in the background. Only that error code is treated as
                // progress.
                sckt.Connect(endpoint);
            }
            catch (SocketException e)
            {
                if (e.ErrorCode != SockErr.EWOULDBLOCK)
                {
                    // Any other immediate failure closes the socket and reports IO_ERROR, with the
                    // socket exception attached.
                    DisposeSocket(ref sckt);
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(1), e);
                }
            }

            // 接続設定
            timeoutBlock = CANCEL_CHECK_INTERVAL;
            // Example: timeout 1200 gives waits of 500, 500 and 200 ms, and after the third the
            // remainder is exactly 0, so TIMEOUT is thrown. With timeout -1 the 500 ms slices
            // repeat until the socket resolves, an error occurs or a cancel is seen. Timeout 0
            // polls once without waiting and then times out.
            do
            {
                checkRead.Clear();
                checkRead.Add(sckt);
                checkError.Clear();
                checkError.Add(sckt);

                // Once less than 500 ms is left, the slice shrinks to the remaining budget, so the
                // subtraction below reaches exactly 0 instead of going negative.
                if ((timeout >= 0) && (timeout < CANCEL_CHECK_INTERVAL))
                {
                    timeoutBlock = timeout;
                }
                try
                {
                    // Select takes microseconds, hence the multiplication by 1000. The write list
                    // is passed as null.
                    Socket.Select(null, checkRead, checkError, timeoutBlock * 1000);
                }
                catch (SocketException e)
                {
                    DisposeSocket(ref sckt);
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(2), e);
                }

                // A socket left in the read list is taken as connected and is returned as it is.
                if (checkRead.Count > 0)
                {
                    // 接続完了
                    break;
                }
                if (checkError.Count > 0)
                {
                    // The pending socket error is read before DisposeSocket closes the socket,
                    // because a closed socket can no longer be queried. The value then chooses
                    // between UNIT_NOT_FOUND, CONNECT_REFUSED and the IO_ERROR fallback.
                    int sockOpt = (int)sckt.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Error);
                    DisposeSocket(ref sckt);
                    switch (sockOpt)
                    {
                        case SockErr.ENETUNREACH:
                        case SockErr.ETIMEDOUT:
                        case SockErr.EHOSTUNREACH:
                            // ネットワークに接続できない/連絡が取れない/該当なし→該当データ無し
                            throw new UnitManageClientException(UnitManageClientError.UNIT_NOT_FOUND, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(3));
                        case SockErr.ECONNREFUSED:
                            // 接続拒否→接続拒否
                            throw new UnitManageClientException(UnitManageClientError.CONNECT_REFUSED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(4));
                        default:
                            break;
                    }

                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(5));
                }
                else
                {
                    // Only a finite timeout is counted down, so -1 never reaches the zero test.
                    if (timeout >= 0)
                    {
                        timeout -= timeoutBlock;
                        if (timeout == 0)
                        {
                            // タイムアウト
                            throw new UnitManageClientException(UnitManageClientError.TIMEOUT, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(6));
                        }
                    }
                }

                // Cancellation is checked after each slice, not before the first one. If
                // CancelFlag is already set on entry, one wait slice still runs first.
                if (cancelCheck)
                {
                    if (CancelFlag)
                    {
                        throw CanceledExceptionObject;
                    }
                }
            } while (true);

            return sckt;
        }

        /// <summary>
        /// ソケットを解放します。
        /// </summary>
        /// <param name="sckt">ソケットオブジェクト</param>
        protected void DisposeSocket(ref Socket sckt)
        {
            // The parameter is passed by reference, so the caller's field or local is set to null
            // as well, and later null checks such as the one in Disconnect see the socket as gone.
            // Errors from Close are swallowed, and a null socket does nothing.
            if (sckt != null)
            {
                try
                {
                    sckt.Close();
                }
                catch (Exception)
                {
                    // 何もしない
                }
                finally
                {
                    sckt = null;
                }
            }
        }

        /// <summary>
        /// バッファ内のデータを送信し、送信したデータサイズを取得します。
        /// </summary>
        /// <param name="buf">送信データを格納しているバッファオブジェクト</param>
        /// <param name="offset">送信データを格納しているバイト配列中の書き込み開始位置</param>
        /// <param name="length">対向機器へ送信するデータのバイト数</param>
        /// <param name="actualLength">対向機器へ送信されたバイト数</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        protected void SendSub(byte[] buf, int offset, int length, out int actualLength, int timeout, bool cancelCheck)
        {
            // Writes length bytes of buf from offset to Sckt, retrying after each partial write.
            // actualLength is an out parameter, so it already holds the bytes written when an
            // exception escapes, and SendPacket uses that count to record the unsent remainder. A
            // length of 0 or less returns at once with actualLength 0.
            actualLength = 0;   // 送信バイト数
            if (length <= 0)
            {
                return;
            }

            // Example: for 1000 bytes, if Send accepts 600, offset moves on by 600 and length
            // drops to 400. The loop then waits until the socket is writable and sends the last
            // 400.
            do
            {
                // The keep-alive thread and the receive paths can also set IsDisconnected, so it
                // is checked before every write attempt.
                if (IsDisconnected)
                {
                    // 切断された場合
                    throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(7));
                }

                // バッファの内容を送信
                int sendLen = 0;    // 送信バイト数
                try
                {
                    sendLen = Sckt.Send(buf, offset, length, SocketFlags.None);
                }
                catch (SocketException e)
                {
                    // EWOULDBLOCK means the send buffer is full, not that the link failed. It
                    // counts as zero bytes written and leads to the wait for writability.
                    if (e.ErrorCode == SockErr.EWOULDBLOCK)
                    {
                        sendLen = 0;
                    }
                    else
                    {
                        // IsDisconnectError separates a lost connection from other socket errors.
                        // A lost connection sets IsDisconnected so that later calls fail at once;
                        // other errors are reported as IO_ERROR.
                        if (IsDisconnectError(e))
                        {
                            IsDisconnected = true;
                            // 切断された場合
                            throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(8), e);
                        }
                        // 入出力エラー
                        throw new UnitManageClientException(UnitManageClientError.IO_ERROR, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(9), e);
                    }
                }

                offset += sendLen;
                length -= sendLen;
                actualLength += sendLen;
                if (length == 0)
                {
                    // 送信完了の場合
                    break;
                }

                // 未送信データがある（送信はノンブロッキング）
                bool canSend;   // ソケットが読込最大値に達していない場合：true

                // The budget restarts after every partial write, so timeout bounds each wait for
                // writability rather than the whole call. It is spent in slices of at most 500 ms,
                // as in ConnectSub.
                int timeoutBlock = timeout;
                int timeoutBlockWork = CANCEL_CHECK_INTERVAL;
                do
                {
                    // Timeout 0 means no waiting at all: if the first Send does not take every
                    // byte, the timeout exception is raised at once. SendNopRequest gets this
                    // behaviour by passing 0.
                    if (timeoutBlock == 0)
                    {
                        // 送信タイムアウト
                        throw TimeoutExceptionObject;
                    }
                    if ((timeoutBlock >= 0) && (timeoutBlock < CANCEL_CHECK_INTERVAL))
                    {
                        timeoutBlockWork = timeoutBlock;
                    }
                    try
                    {
                        // Poll also takes microseconds.
                        canSend = Sckt.Poll(timeoutBlockWork * 1000, SelectMode.SelectWrite);
                    }
                    catch (SocketException e)
                    {
                        if (IsDisconnectError(e))
                        {
                            IsDisconnected = true;
                            // 切断された場合
                            throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(10), e);
                        }
                        // 入出力エラー
                        throw new UnitManageClientException(UnitManageClientError.IO_ERROR, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(11), e);
                    }
                    if (canSend)
                    {
                        break;
                    }
                    if (timeoutBlock >= 0)
                    {
                        timeoutBlock -= timeoutBlockWork;
                    }
                    if (cancelCheck)
                    {
                        // 中断チェック
                        if (CancelFlag)
                        {
                            throw CanceledExceptionObject;
                        }
                    }
                } while (!IsDisconnected);
                // The inner loop can also end without a writable socket when another thread sets
                // IsDisconnected. In that case length is still above 0 and the DISCONNECTED
                // exception below is thrown.
                if (!canSend)
                {
                    break;
                }
            } while (true);
            if (length == 0)
            {
                return;
            }
            // 切断された場合
            throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(12));
        }

        /// <summary>
        /// 対向機器からバッファにデータを受信し、受信したデータサイズを取得します。
        /// </summary>
        /// <param name="buf">受信データを格納しているバッファオブジェクト</param>
        /// <param name="offset">受信したデータを格納するバイト配列中の書き込み開始位置</param>
        /// <param name="length">対向機器から受信するデータのバイト数</param>
        /// <param name="actualLength">対向機器から受信したバイト数</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        protected void RecvSub(byte[] buf, int offset, int length, out int actualLength, int timeout, bool cancelCheck)
        {
            // Fills exactly length bytes of buf from offset, or throws; unlike a single
            // Socket.Receive it never returns with fewer bytes. As in SendSub, actualLength is an
            // out parameter that holds the bytes already stored if an exception escapes.
            // RecvPacketSub adds that count to RxCurLen so the packet can be resumed.
            actualLength = 0;   // 受信バイト数
            if (length <= 0)
            {
                return;
            }

            bool exist; // データがある場合：true
            // checkAvailable guards Receive with Available, so draining stops when the queue is
            // empty instead of hitting EWOULDBLOCK on the non-blocking socket. After Poll reports
            // the socket readable, the check is skipped once. A readable socket with nothing
            // available means the peer has closed, and Receive then returns 0, which becomes
            // DISCONNECTED.
            bool checkAvailable = true; // 受信キューを確認する場合：true
            int recvLen = 0;    // 受信バイト数

            exist = true;
            do
            {
                if (IsDisconnected)
                {
                    // 切断された場合
                    throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(13));
                }

                do
                {
                    try
                    {
                        if (checkAvailable)
                        {
                            if (Sckt.Available == 0)
                            {
                                // 受信キューにデータが無い場合
                                break;
                            }
                        }
                        else
                        {
                            checkAvailable = true;
                        }

                        // 受信データ取得
                        recvLen = Sckt.Receive(buf, offset, length, SocketFlags.None);
                        if (recvLen == 0)
                        {
                            IsDisconnected = true;
                            // 切断された場合
                            throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(14));
                        }
                        // Each successful read refreshes LastRxTime, which stops CalcRxPktWaitTime
                        // and KeepAliveRoutine from treating the link as silent.
                        LastRxTime = Environment.TickCount;
                    }
                    catch (SocketException e)
                    {
                        if (IsDisconnectError(e))
                        {
                            IsDisconnected = true;
                            // 切断された場合
                            throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(15), e);
                        }
                        // 入出力エラー
                        throw new UnitManageClientException(UnitManageClientError.IO_ERROR, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(16), e);
                    }

                    offset += recvLen;
                    length -= recvLen;
                    actualLength += recvLen;
                    if (length == 0)
                    {
                        // 取得完了の場合
                        return;
                    }
                } while (true);   // ソケットに受信データが無くなるまで取得

                // The wait budget restarts whenever some data has been drained, so timeout bounds
                // each silent gap rather than the whole call. Timeout 0 drains whatever is already
                // queued and then throws TIMEOUT without waiting.
                int timeoutBlock = timeout;
                int timeoutBlockWork = CANCEL_CHECK_INTERVAL;
                do
                {
                    if (timeoutBlock == 0)
                    {
                        // 受信タイムアウト
                        throw new UnitManageClientException(UnitManageClientError.TIMEOUT, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(17));
                    }
                    if ((timeoutBlock >= 0) && (timeoutBlock < CANCEL_CHECK_INTERVAL))
                    {
                        timeoutBlockWork = timeoutBlock;
                    }

                    try
                    {
                        exist = Sckt.Poll(timeoutBlockWork * 1000, SelectMode.SelectRead);
                    }
                    catch (SocketException e)
                    {
                        if (IsDisconnectError(e))
                        {
                            IsDisconnected = true;
                            // 切断された場合
                            throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(18), e);
                        }
                        // 入出力エラー
                        throw new UnitManageClientException(UnitManageClientError.IO_ERROR, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(19), e);
                    }
                    // Readable covers both new data and a closed connection. Clearing
                    // checkAvailable makes the next inner pass call Receive directly, which tells
                    // the two apart.
                    if (exist)
                    {
                        // データが届いている場合
                        checkAvailable = false;
                        break;
                    }
                    if (timeoutBlock >= 0)
                    {
                        timeoutBlock -= timeoutBlockWork;
                    }
                    if (cancelCheck)
                    {
                        // 中断チェック
                        if (CancelFlag)
                        {
                            throw CanceledExceptionObject;
                        }
                    }
                } while (!IsDisconnected);
                // Reached only when the wait loop ended because IsDisconnected was set elsewhere
                // while no data was readable.
                if (!exist)
                {
                    break;
                }
            } while (true);
            // 切断された場合
            throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(20));
        }

        /// <summary>
        /// バッファの内容を対象機器に送信します。その際にヘッダ情報があれば合わせて送信し、電文のタイムアウト設定を行います。
        /// </summary>
        /// <param name="buf">送信データを格納しているバッファオブジェクト</param>
        /// <param name="len">対向機器へ送信するデータのバイト数</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <exception cref="ArgumentNullException">引数が不正の場合</exception>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        protected void SendPacket(byte[] buf, int len, int timeout, bool cancelCheck)
        {
            // Sends one complete packet and advances SeqNo only when every byte has gone out.
            // Before the new packet, SendRestData completes any tail left from an interrupted
            // earlier send, so the peer never reads the new packet's bytes where it expects the
            // rest of the old one.
            int actualLength = 0;   // 送信バイト数

            // Cancellation is checked before anything is written, so a cancel at this point never
            // leaves a new packet half sent.
            if (cancelCheck && CancelFlag)
            {
                // 要求中断されている場合
                throw CanceledExceptionObject;
            }

            // 前回の送信時に送信できなかったデータがある場合には送る
            SendRestData(timeout, cancelCheck);

            try
            {
                SendSub(buf, 0, len, out actualLength, timeout, cancelCheck);
                SeqNo++;
            }
            catch (Exception e)
            {
                // Only a partial write is recorded. If no byte reached the stream there is nothing
                // to complete. Example: a 200-byte packet that stops after 120 bytes leaves
                // TxOldPktLen 200 and TxRestLen 80.
                if (actualLength > 0)
                {
                    TxOldPktLen = len;
                    TxRestLen = len - actualLength;
                }
                throw e;
            }
        }

        /// <summary>
        /// 前回の送信時に送信できなかったデータがある場合には送ります。
        /// </summary>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        private void SendRestData(int timeout, bool cancelCheck)
        {
            // Completes an interrupted packet by writing TxRestLen more bytes taken from TmpBuf,
            // not from the packet itself, so the peer receives the full byte count for that
            // packet. Chunks are at most TmpBuf.Length (80) bytes, and once the last chunk fits,
            // its final byte is set to 1.
            int actualLength = 0;   // 送信バイト数

            // 前回送信できなかったデータを送信
            if (TxRestLen == 0)
            {
                return;
            }

            int wSize = TmpBuf.Length;  // 送信サイズ

            // When exactly one byte of the old packet went out, the first filler byte is set to
            // (TxOldPktLen >> 8) & 0xFF. Example: TxOldPktLen 300 with TxRestLen 299 writes 1 into
            // TmpBuf[0].
            if ((TxOldPktLen - TxRestLen) == 1)
            {
                // サイズ取得していない場合の1バイト目を送る
                TmpBuf[0] = (byte)((TxOldPktLen >> 8) & 0xFF);
            }

            while (TxRestLen > 0)
            {
                // wSize keeps the 80-byte chunk size until the remainder fits, then shrinks to the
                // remainder. Example: 200 remaining bytes go out as 80, 80 and 40, and the 40th
                // byte of the last chunk is 1.
                if (wSize >= TxRestLen)
                {
                    wSize = TxRestLen;
                    TmpBuf[wSize - 1] = 1;
                }
                try
                {
                    SendSub(TmpBuf, 0, wSize, out actualLength, timeout, cancelCheck);
                    TxRestLen -= wSize;
                }
                catch (Exception e)
                {
                    // On failure only the bytes actually written are deducted, so the next
                    // SendPacket resumes the filler where this one stopped. TxOldPktLen is cleared
                    // only after the whole remainder has been sent.
                    TxRestLen -= actualLength;
                    throw e;
                }
            }
            TxOldPktLen = 0;
        }

        /// <summary>
        /// 対向機器からの応答電文を受信します。(切断は考慮しない)
        /// </summary>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <returns>true：正常応答受信、false：受信した電文はパケットサイズの誤りにより不正なデータと判断</returns>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        private bool RecvPacketSub(int timeout, bool cancelCheck)
        {
            // Reads one length-prefixed packet into RxPktBuf in two stages: first the
            // PKT_SIZE_LEN-byte size field, then the rest up to RxPktLen. Progress is kept in
            // RxCurLen and RxPktLen, so after a timeout or cancel the next call continues in the
            // middle of the packet. It returns false, with that state reset, for several cases: a
            // size no larger than the size field, a packet shorter than HDR_LEN, a wrong last
            // byte, or a packet over MAX_PKT_LEN that has been read and thrown away.
            int actualLength = 0;   // 受信バイト数

            // パケットサイズ取得
            if (RxCurLen < TcpPacket.PKT_SIZE_LEN)
            {
                try
                {
                    RecvSub(RxPktBuf, RxCurLen, TcpPacket.PKT_SIZE_LEN - RxCurLen, out actualLength, timeout, cancelCheck);
                    RxCurLen += actualLength;

                    // 取得したパケットサイズが異常の場合が判定
                    RxPktLen = PacketUtility.GetUShort(RxPktBuf, 0, TcpPacket.PKT_SIZE_LEN);
                    // The size counts the size field itself, so a value no larger than
                    // PKT_SIZE_LEN has no room for anything else. Nothing more is read for it, and
                    // the next call starts on a new size field.
                    if (RxPktLen <= TcpPacket.PKT_SIZE_LEN)
                    {
                        RxCurLen = 0;
                        RxPktLen = 0;
                        // データサイズ不正により不正データ
                        return false;
                    }
                }
                catch (Exception e)
                {
                    // actualLength already counts the bytes stored before the failure, so adding
                    // it keeps RxCurLen exact for the resumed read.
                    RxCurLen += actualLength;
                    throw e;
                }
            }

            // RxCurLen already includes the size field, so the remaining read is RxPktLen -
            // RxCurLen bytes. The whole packet, size field included, then sits at the start of
            // RxPktBuf.
            if (TcpPacket.MAX_PKT_LEN >= RxPktLen)
            {
                // 対向機器からの残りの電文データを受信
                try
                {
                    RecvSub(RxPktBuf, RxCurLen, RxPktLen - RxCurLen, out actualLength, timeout, cancelCheck);
                    // RxCurLen is cleared as soon as the packet is complete. On success RxPktLen
                    // stays set, because ParseHeader and the response parsers read RxPktLen bytes
                    // of RxPktBuf.
                    RxCurLen = 0;
                    // 受信パケットサイズが異常の場合が判定
                    if (RxPktLen < TcpPacket.HDR_LEN)
                    {
                        // ヘッダサイズ不正により不正データ
                        RxPktLen = 0;
                        return false;
                    }

                    // The packet's last byte must equal END_CD; otherwise the packet is dropped as
                    // invalid data.
                    if (TcpPacket.END_CD == RxPktBuf[RxPktLen - 1])
                    {
                        // 正常応答受信
                        return true;
                    }
                    else
                    {
                        // アプリケーション終端コード不正により不正データ
                        RxPktLen = 0;
                        return false;
                    }
                }
                catch (Exception e)
                {
                    RxCurLen += actualLength;
                    throw e;
                }
            }
            else
            {
                // 受信パケットが最大値を超えているので、受信バッファ最大値だけ繰り返し受信し、最終的には破棄する
                int wSize = TcpPacket.MAX_PKT_LEN;
                // An oversized packet is drained in chunks of at most MAX_PKT_LEN, each written
                // over RxPktBuf from offset 0, so the stream reaches the next packet boundary
                // without a larger buffer. Example: a remainder of 2.5 buffer lengths is read as
                // one, one and then half a buffer length.
                while ((RxCurLen) < RxPktLen)   //パケットを受信するまでループ
                {
                    if (wSize >= (RxPktLen - RxCurLen))
                    {
                        wSize = RxPktLen - RxCurLen;
                    }
                    try
                    {
                        RecvSub(RxPktBuf, 0, wSize, out actualLength, timeout, cancelCheck);
                        RxCurLen += actualLength;
                    }
                    catch (Exception e)
                    {
                        RxCurLen += actualLength;
                        throw e;
                    }
                }
                // 受信パケットデータ初期化
                RxCurLen = 0;
                RxPktLen = 0;
                // パケット最大値超過により不正データ
                return false;
            }
        }

        /// <summary>
        /// 対向機器から確かに正常な電文として受信パケットを受信します。
        /// そして、受信パケットの解析を行い、電文情報を取得します。
        /// (切断は考慮しない。)
        /// </summary>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        protected void RecvPacket(int timeout, bool cancelCheck)
        {
            // Calls RecvPacketSub until a well-formed packet arrives, dropping malformed ones, and
            // parses its header into the shared Header field. Callers then inspect Header.PktType
            // and Header.PktStatus and read the body from RxPktBuf. After each rejected packet,
            // CalcRestTimeout recomputes the next wait from the caller's timeout and the time
            // taken at entry, so the wait does not simply restart at timeout.
            if (cancelCheck && CancelFlag)
            {
                throw CanceledExceptionObject;
            }

            int lastRecvTime;   // 受信時刻
            lastRecvTime = Environment.TickCount;
            int timeoutWork = timeout;  // 待ち時間[単位：ミリ秒]
            bool isPacketRecv = false;  // 正常な電文を受信した場合はtrue
            do
            {
                // 対向機器から確かに正常な電文として受信パケットをパケット受信を行う関数
                isPacketRecv = RecvPacketSub(timeoutWork, cancelCheck);
                if (isPacketRecv)
                {
                    // 受信したパケットについて解析
                    TcpPacket.ParseHeader(RxPktBuf, RxPktLen, Header);
                }

                if (!isPacketRecv)
                {
                    // パケット受信出来るまで繰り返す
                    timeoutWork = CalcRestTimeout(timeout, lastRecvTime);
                }
            } while (!isPacketRecv);
        }

        /// <summary>
        /// 対向機器から配信用接続応答電文を受信し電文情報を取得します。
        /// (切断は考慮しない)
        /// </summary>
        /// <param name="dstrbSvrPort">配信サーバ用ポート番号</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        protected void RecvConnectResponse(out int dstrbSvrPort, int timeout, bool cancelCheck)
        {
            // Waits for the connect response and maps its status to a specific error. Only
            // PKT_STS_OK returns, with dstrbSvrPort taken from the body; a port of 0 makes Connect
            // skip the distribution socket.
            dstrbSvrPort = 0;   // 配信サーバ用ポート番号

            bool repeat;    // 繰り返し受信処理を行うかのフラグ

            do
            {
                repeat = false;

                // パケットを受信します。
                this.RecvPacket(timeout, cancelCheck);

                // Packets of any other type are skipped, and the next RecvPacket call again gets
                // the full timeout.
                if (Header.PktType == TcpPacket.PKT_TYPE_CONNECT_RSP)
                {

                    // PKT_STS_ERROR and any unknown status share the CONNECT_UNIT_ERROR branch.
                    // The OK case comes after default, which C# allows because the order of case
                    // labels does not affect matching.
                    switch (Header.PktStatus)
                    {
                        case TcpPacket.PKT_STS_UNSUPP:
                        case TcpPacket.PKT_STS_INVLD:
                            // 要求が不正の場合
                            throw new UnitManageClientException(UnitManageClientError.INVALID_REQUEST, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(21));
                        case TcpPacket.CONNECT_STS_INVLD_USER:
                            // ユーザが無効の場合
                            throw new UnitManageClientException(UnitManageClientError.INVALID_USER, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(22));
                        case TcpPacket.CONNECT_STS_INVLD_PSWD:
                            // パスワードが無効の場合
                            throw new UnitManageClientException(UnitManageClientError.INVALID_PASSWORD, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(23));
                        case TcpPacket.CONNECT_STS_CNCT_OVER:
                            // 接続できない場合
                            throw new UnitManageClientException(UnitManageClientError.CONNECT_OVER, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(24));
                        case TcpPacket.PKT_STS_ERROR:
                        default:
                            // その他の場合
                            throw new UnitManageClientException(UnitManageClientError.CONNECT_UNIT_ERROR, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(25));
                        case TcpPacket.PKT_STS_OK:
                            try
                            {
                                // Any exception while parsing the body, whatever its type, is
                                // reported as INVALID_RESPONSE.
                                TcpPacket.ParseConnectResponse(RxPktBuf, RxPktLen, out dstrbSvrPort);
                            }
                            catch (Exception)
                            {
                                // 応答が不正の場合
                                throw new UnitManageClientException(UnitManageClientError.INVALID_RESPONSE, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(26));
                            }
                            break;
                    }
                }
                else
                {
                    repeat = true;
                }

            } while (repeat);
        }

        /// <summary>
        /// 対向機器と接続を確立します。
        /// </summary>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        public override void Connect(string userName, string password, int timeout, bool cancelCheck)
        {
            // Runs the login steps in order: open the main socket, send the connect request
            // carrying userName and password, wait for the response, and open the distribution
            // socket when a port is given. Every failure closes the main socket before rethrowing,
            // so a failed Connect leaves Sckt null. Keep-alive is enabled only after all steps
            // succeed, which also resets LastRxTime.
            int dstrbSvrPort = 0;   // 配信サーバポート番号

            try
            {
                Sckt = ConnectSub(IPAddr, Port, timeout, cancelCheck);
                int pktLen = TcpPacket.MakeConnectRequest(TxPktBuf, SeqNo, userName, password);
                // パケットを送信
                SendPacket(TxPktBuf, pktLen, timeout, cancelCheck);

            }
            catch (Exception e)
            {
                DisposeSocket(ref Sckt);
                throw e;
            }


            try
            {
                // 対向機器から配信用接続応答電文を受信し電文情報を取得します。
                RecvConnectResponse(out dstrbSvrPort, timeout, cancelCheck);
            }
            catch (Exception e)
            {
                DisposeSocket(ref Sckt);
                throw e;
            }

            // 配信用サーバに接続する
            if (dstrbSvrPort != 0)
            {
                try
                {
                    // The distribution connection uses the same address and timeout. If it fails,
                    // ConnectSub closes its own socket and only the main socket is left to release
                    // here.
                    DstrbSckt = ConnectSub(IPAddr, dstrbSvrPort, timeout, cancelCheck);
                }
                catch (Exception e)
                {
                    DisposeSocket(ref Sckt);
                    throw e;
                }
            }

            SetKeepAliveCall(true);
        }

        /// <summary>
        /// 対向機器との接続を解除します。
        /// </summary>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        public override void Disconnect(int timeout)
        {
            // この時点で通信は行われていないので、タイムアウトは関係ない
            SetKeepAliveCall(false);
            // Keep-alive is paused first, so the keep-alive thread does not touch Sckt while it is
            // being closed. SetKeepAliveCall takes KpAlvMtx, so it waits for a keep-alive pass in
            // progress to finish. Raising DstrbEndFlag ends the distribution receive loop at its
            // next check; DstrbSckt itself is closed by DstrbDisconnect.
            DstrbEndFlag = true;

            try
            {
                if (Sckt != null)
                {
                    Sckt.Close();
                }
            }
            catch (SocketException e)
            {
                throw new UnitManageClientException(UnitManageClientError.IO_ERROR, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(27), e);
            }
            finally
            {
                // Sckt is set to null even when Close throws.
                Sckt = null;
            }
        }

        /// <summary>
        /// ユーザ定義要求の要求制御電文を送信します。
        /// </summary>
        /// <param name="buf">送信用バッファ</param>
        /// <param name="len">送信用バッファ長</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        protected void SendUserDefReqPkt(byte[] buf, int len, int timeout, bool cancelCheck)
        {
            // A negative or overly long timeout is capped at KEEP_ALIVE_TIMEOUT. Example: timeout
            // -1 becomes KEEP_ALIVE_TIMEOUT.
            if ((timeout < 0) || (timeout > KEEP_ALIVE_TIMEOUT))
            {
                timeout = KEEP_ALIVE_TIMEOUT;
            }

            // パケットを送信
            SendPacket(buf, len, timeout, cancelCheck);
        }

        /// <summary>
        /// ユーザ定義要求の応答制御電文を受信し、電文情報を取得します(切断は考慮しない)。
        /// </summary>
        /// <param name="userDefRsp">対向機器からのユーザ定義応答制御電文情報</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        protected void RecvUserDefRspPkt(TcpPacket.UserDefData userDefRsp, int timeout, bool cancelCheck)
        {
            // Waits for the user-defined response that matches the current ReqNo, ignoring other
            // packet types and responses to other requests. CalcRxPktWaitTime splits the wait into
            // steps bounded by the caller's timeout, the silence limit and the NOP interval. The
            // reason a step ended decides what follows: throw TIMEOUT, declare the link lost, or
            // send a NOP and keep waiting. A non-OK status or an unparsable body ends the wait
            // with an error.
            int nowTime = Environment.TickCount;              // 現時刻
            int beginTime = nowTime;                // 要求の開始時刻
            // LastRxTime is reset on entry, so silence is measured from the start of this wait,
            // not from the previous exchange.
            LastRxTime = nowTime;                   // 最終受信時刻
            int nopTxTime = nowTime;                // 無送信・無受信通信時の最終NOP送信時刻
            int nextRuleType = 0;                   // 次に行うべき動作フラグ
            // Example: with timeout 0 and no matching packet already queued, the first step gets a
            // wait of 0. RecvPacket reads only what is queued and throws TIMEOUT. The
            // recomputation then yields TMOUT_TYPE_RX, and that stored TIMEOUT is rethrown.
            int rxPktWaitTime = CalcRxPktWaitTime(timeout, nowTime, beginTime, LastRxTime, nopTxTime, out nextRuleType);    // パケット受信待ちタイムアウト値
            do
            {
                Exception rxRulePrevException = null;   // 前回RxRule実施時の例外
                try
                {
                    // パケットを受信（取得した場合は解析も行っている）
                    RecvPacket(rxPktWaitTime, cancelCheck);

                    if (Header.PktType == TcpPacket.PKT_TYPE_USERDEF_RSP)
                    {
                        if (Header.PktStatus != TcpPacket.PKT_STS_OK)
                        {
                            // ステータスが不正
                            throw new UnitManageClientException(UnitManageClientError.INVALID_REQUEST, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(28));
                        }
                        // ユーザ定義応答制御電文を当関数内でパースする
                        try
                        {
                            // ParseUserDefResponse fills the fields the callers read, such as
                            // ReqNo, SubType, FrgmNo and ParmOffs. Any exception from it becomes
                            // INVALID_RESPONSE.
                            TcpPacket.ParseUserDefResponse(RxPktBuf, RxPktLen, userDefRsp);
                        }
                        catch (Exception)
                        {
                            // 不正なレスポンスを受信
                            throw new UnitManageClientException(UnitManageClientError.INVALID_RESPONSE, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(29));
                        }
                        // Matching on ReqNo drops late responses to an earlier request that was
                        // aborted or timed out.
                        if (userDefRsp.ReqNo == ReqNo)
                        {
                            // 応答電文が該当する要求番号のものである場合は、正常な受信とみなしてループから抜ける
                            break;
                        }
                        // 該当する要求番号のものでない場合は、再度パケット受信を繰り返す
                    }
                    // 応答電文が ユーザ定義応答制御電文以外の場合は、再度パケット受信を繰り返す
                }
                catch (UnitManageClientException e)
                {
                    // タイムアウト以外はそのまま上位に投げる
                    if (e.ErrorCode != UnitManageClientError.TIMEOUT)
                    {
                        throw e;
                    }
                    // タイムアウトはマスタ要求のタイムアウトに該当するかもしれないので
                    // 上位階層には直ぐに投げず、ここで一時保管する
                    rxRulePrevException = e;
                }
                // Only a TIMEOUT from the step is kept. It becomes the caller's TIMEOUT if the
                // overall timeout has also run out; otherwise the wait continues with a new step.
                nowTime = Environment.TickCount;
                rxPktWaitTime = CalcRxPktWaitTime(timeout, nowTime, beginTime, LastRxTime, nopTxTime, out nextRuleType);
                if (nextRuleType == TMOUT_TYPE_RX)
                {
                    // マスタ要求分待ってもパケットを受信できなかった場合はタイムアウトを上位の関数に投げる
                    if (rxRulePrevException == null)
                    {
                        rxRulePrevException = new UnitManageClientException(UnitManageClientError.TIMEOUT, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(30));
                    }
                    throw rxRulePrevException;
                }
                else if (nextRuleType == TMOUT_TYPE_KPALV)
                {
                    // Ten seconds or more without received data, as measured by CalcRxPktWaitTime,
                    // is treated as a lost link. IsDisconnected then makes every later send and
                    // receive fail at once.
                    IsDisconnected = true;
                    throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(31));
                }
                else if (nextRuleType == TMOUT_TYPE_TXNOP)
                {
                    // 一定時間通信が行われなかったので、強制送信を行う
                    SendNopRequest();
                    // nopTxTime restarts the 3000 ms NOP interval. The 10000 ms silence limit
                    // still counts from LastRxTime.
                    nowTime = Environment.TickCount;
                    nopTxTime = nowTime;
                    // NOPを送っても応答はこないので、パケット受信タイムアウトは元に戻さない。
                    rxPktWaitTime = CalcRxPktWaitTime(timeout, nowTime, beginTime, LastRxTime, nopTxTime, out nextRuleType);
                }
            } while (true);
        }

        /// <summary>
        /// ユーザ定義の応答制御電文を正しく受信出来るまでパケットを受信するために、
        /// パケット受信メソッド(RecvPacketメソッド)の引数タイムアウトを求めます。
        /// </summary>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="nowTime">現在時刻</param>
        /// <param name="beginTime">処理開始時刻</param>
        /// <param name="rxTime">最終受信時刻</param>
        /// <param name="nopTxTime">無送信・無受信通信時の最終NOP送信時刻</param>
        /// <param name="result">次に送るべきタイムアウト設定情報</param>
        /// <returns>RecvPacketメソッドの引数タイムアウト</returns>
        protected int CalcRxPktWaitTime(int timeout, int nowTime, int beginTime, int rxTime, int nopTxTime, out int result)
        {
            // Returns the longest wait allowed for the next RecvPacket step: the smallest of the
            // time left of timeout, the time left before the silence limit, and the time left
            // before the next NOP. When one of these has already expired, it returns 0 and names
            // it in result, checking the caller's timeout first, then silence, then the NOP
            // interval. Elapsed times are Environment.TickCount differences cast to uint, so they
            // stay correct when the counter wraps to negative values.
            result = 0;
            uint interval;              // ユーザ定義要求の開始時刻・無送信通信時に最後にNOP送信を行った時刻
            int serverRxPktWaitTime = KEEP_ALIVE_TIMEOUT;
            int rxPktWaitTime;      // 対向機器から応答パケットを受け取るのを待つ時間[単位：ミリ秒]
            // Example: with timeout 5000 and 1200 ms since beginTime, the first cap is 3800. With
            // 200 ms since the last receive, the silence cap is KEEP_ALIVE_TIMEOUT - 200. With
            // 1200 ms since the last NOP, the NOP cap is KEEP_ALIVE_CYCLE - 1200. The smallest of
            // the three is returned with result 0.
            if (timeout >= 0)
            {
                interval = (uint)(nowTime - beginTime);
                if (interval < (uint)timeout)
                {
                    rxPktWaitTime = timeout - (int)interval;
                }
                else
                {
                    result = TMOUT_TYPE_RX;
                    return 0;
                }
            }
            else
            {
                // A negative (infinite) timeout starts from KEEP_ALIVE_TIMEOUT, so the silence and
                // NOP caps still split the wait into finite steps.
                rxPktWaitTime = KEEP_ALIVE_TIMEOUT;
            }

            interval = (uint)(nowTime - LastRxTime);
            // The silence limit is fixed at 10000 ms here; KEEP_ALIVE_TIMEOUT only sets the size
            // of the cap below it.
            if (interval < 10000u)
            {
                serverRxPktWaitTime = KEEP_ALIVE_TIMEOUT - (int)interval;
                if (rxPktWaitTime > serverRxPktWaitTime)
                {
                    rxPktWaitTime = serverRxPktWaitTime;
                }
            }
            else
            {
                result = TMOUT_TYPE_KPALV;
                return 0;
            }

            interval = (uint)(nowTime - nopTxTime);
            // A NOP is due 3000 ms after nopTxTime. Until then the wait is capped at
            // KEEP_ALIVE_CYCLE minus the time elapsed.
            if (interval < 3000u)
            {
                serverRxPktWaitTime = KEEP_ALIVE_CYCLE - (int)interval;
                if (rxPktWaitTime > serverRxPktWaitTime)
                {
                    rxPktWaitTime = serverRxPktWaitTime;
                }
            }
            else
            {
                result = TMOUT_TYPE_TXNOP;
                return 0;
            }

            return rxPktWaitTime;
        }

        /// <summary>
        /// ユーザ定義の要求情報を送ります。
        /// </summary>
        /// <param name="reqCode">要求コード</param>
        /// <param name="reqParm">要求パラメータ</param>
        /// <param name="reqParmLen">要求パラメータ長</param>
        /// <param name="isFirst">最初の要求かどうか</param>
        /// <param name="isLast">最後の要求かどうか</param>
        /// <param name="userDefRsp">ユーザ定義対向機器応答電文情報</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        protected void SendUserDefRequest(ushort reqCode, byte[] reqParm, int reqParmLen, bool isFirst,
            bool isLast, TcpPacket.UserDefData userDefRsp, int timeout, bool cancelCheck)
        {
            // Sends one user-defined request whose parameters may span several fragments of at
            // most USERDEF_MAX_PRMLEN bytes. Fragment 0 goes out first, and later fragments are
            // sent when the peer asks for them with an FTXOK reply naming the fragment. The call
            // returns once a reply shows the request was accepted, aborted or is in progress. That
            // last reply stays in userDefRsp for RecvUserDefResponse to continue from.
            uint frgmNoIdx, lastFrgmNo;
            bool isFrgmLast;

            byte reqFlgs = 0x00;    // ユーザ定義要求の要求フラグ

            // On the first request of an exchange, both parameter sequence numbers restart at 0
            // and the first-request flag is set. Requests sent through SendNextUserDefRequest keep
            // the counters the callers have advanced.
            if (isFirst)
            {
                ReqParmNo = 0;
                RspParmNo = 0;
                reqFlgs |= TcpPacket.USERDEF_PFRST;
            }
            if (isLast)
            {
                reqFlgs |= TcpPacket.USERDEF_PLAST;
            }
            frgmNoIdx = 0;
            if (reqParmLen > 0)
            {
                // Example: with a fragment size of N, reqParmLen 2N+5 gives lastFrgmNo 2, with
                // fragments at offsets 0, N and 2N and lengths N, N and 5. A length of 0 still
                // yields one empty fragment 0.
                lastFrgmNo = (uint)((reqParmLen - 1) / TcpPacket.USERDEF_MAX_PRMLEN);
            }
            else
            {
                lastFrgmNo = 0;
            }

            while (true)
            {
                int reqParmOffs = TcpPacket.USERDEF_MAX_PRMLEN * (int)frgmNoIdx;
                int thisParmLen;    // 送るパラメータの長さ
                // The last fragment is the one whose remainder fits. isFrgmLast decides below
                // whether a final reply from the peer is acceptable.
                if ((reqParmLen - reqParmOffs) <= TcpPacket.USERDEF_MAX_PRMLEN)
                {
                    thisParmLen = reqParmLen - reqParmOffs;
                    isFrgmLast = true;
                }
                else
                {
                    thisParmLen = TcpPacket.USERDEF_MAX_PRMLEN;
                    isFrgmLast = false;
                }

                // The packet is rebuilt on every pass because TxPktBuf is shared: a NOP sent while
                // waiting in RecvUserDefRspPkt overwrites it.
                int pktLen = TcpPacket.MakeUserDefRequest(TxPktBuf, SeqNo, ReqNo, ReqParmNo,
                                reqParmLen, frgmNoIdx, TcpPacket.USERDEF_NRML, reqFlgs,
                                reqCode, reqParm, reqParmOffs, thisParmLen) ;

                // パケットを送信
                SendUserDefReqPkt(TxPktBuf, pktLen, timeout, cancelCheck);

                do
                {
                    // ユーザ定義応答制御電文受信
                    RecvUserDefRspPkt(userDefRsp, timeout, cancelCheck);

                    // A normal reply while fragments are still unsent means the peer answered an
                    // incomplete request, and this is reported as ABORTED_BY_PEER.
                    if (userDefRsp.SubType == TcpPacket.USERDEF_NRML)
                    {
                        // 要求が通常の応答型要求であった場合
                        if (!(isFrgmLast)) /* フラグメント分割された要求の場合 */
                        {
                            // 異常終了したことにして次回の処理に移る。
                            throw new UnitManageClientException(UnitManageClientError.ABORTED_BY_PEER, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(32));
                        }
                        return;
                    }
                    if (userDefRsp.SubType == TcpPacket.USERDEF_PABRT)
                    {
                        // 中断要求
                        return;
                    }
                    // FTXOK names the fragment the peer wants next, so it can also ask for an
                    // earlier fragment again. An index above lastFrgmNo asks for data that does
                    // not exist.
                    if (userDefRsp.SubType == TcpPacket.USERDEF_FTXOK)
                    {
                        // 送信することを対向機器が要求している場合
                        frgmNoIdx = userDefRsp.FrgmNo;
                        if (frgmNoIdx > lastFrgmNo)
                        {
                            // 既に全データを送信済みで2回目以降の送信要求を受けた場合には、異常終了
                            throw new UnitManageClientException(UnitManageClientError.ABORTED_BY_PEER, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(33));
                        }
                        // 要求電文を再送してパケット受信ループに戻る
                        break;
                    }
                    else if (userDefRsp.SubType == TcpPacket.USERDEF_PTXOK)
                    {
                        // 次の要求を対向機器が待っている場合
                        if (!isLast)
                        {
                            // PTXOK means the peer is waiting for another request. This is valid
                            // only when the caller said more requests follow and every fragment of
                            // this one has gone out.
                            if (isFrgmLast)
                            {
                                return;
                            }
                        }
                        // 最後の要求、またはフラグメントを送り切っていない場合は異常終了
                        throw new UnitManageClientException(UnitManageClientError.ABORTED_BY_PEER, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(34));
                    }
                    else if (userDefRsp.SubType == TcpPacket.USERDEF_PRGRS)
                    {
                        // A progress reply ends the call only after the final fragment of the
                        // final request. Any other progress reply, and any sub-type not handled
                        // above, leads to another receive.
                        if (isLast)
                        {
                            if (isFrgmLast)
                            {
                                // 対向機器側で処理中であるため、
                                // 処理状況の受信は呼び出し元で行う。
                                return;
                            }
                        }
                    }
                    // それ以外の場合は応答制御電文を再度受信する
                } while (true);
            }
        }

        /// <summary>
        /// ユーザ定義の応答情報を受け取ります。
        /// </summary>
        /// <param name="userDefRsp">ユーザ定義対向機器応答電文情報</param>
        /// <param name="needRecv">受信処理を行うか</param>
        /// <param name="rspCode">応答コード</param>
        /// <param name="rspParm">応答パラメータ</param>
        /// <param name="rspParmLen">応答パラメータ長</param>
        /// <param name="isLast">最後の応答かどうか</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        protected void RecvUserDefResponse(TcpPacket.UserDefData userDefRsp, bool needRecv,
            out ushort rspCode, byte[] rspParm, out int rspParmLen, out bool isLast, int timeout, bool cancelCheck)
        {
            // Collects one response, possibly split into fragments, into rspParm. With needRecv
            // false it first works on the reply already held in userDefRsp, where
            // SendUserDefRequest stopped, and returns at once unless that reply is a normal
            // response. Later fragments are requested one at a time by sending FTXOK with the
            // wanted index. rspParmLen reports the peer's total length even when rspParm is too
            // small for it. Callers here pass the UserDefRsp field, so userDefRsp and UserDefRsp
            // are the same object.
            rspCode = 0;
            rspParmLen = 0;
            isLast = true;

            uint frgmNoIdx = 0; // 応答パラメータの何フラグメント目かの値
            int rspParmTotalFrgmLen = 0;    // 応答パラメータの累積バッファ長
            if ((needRecv == false) && (userDefRsp.SubType != TcpPacket.USERDEF_NRML))
            {
                // 応答を受信するまで次の要求を行わない場合で、非応答型の電文の場合には即抜ける
                return;
            }

            while (true)
            {
                if (needRecv)
                {
                    // 応答型制御電文を受ける場合はパケット受信を行う
                    RecvUserDefRspPkt(userDefRsp, timeout, cancelCheck);
                }
                else
                {
                    // 次回ループで再度受信処理を行うようにする
                    needRecv = true;
                }

                if (UserDefRsp.SubType == TcpPacket.USERDEF_NRML)
                {
                    // Code, total length, last flag and RspParmNo are taken only from fragment 0,
                    // and only while no fragment has been accepted yet.
                    if (frgmNoIdx == 0)
                    {
                        if (userDefRsp.FrgmNo == 0) // 最初の取得時
                        {
                            rspParmLen = userDefRsp.TtlParmLen; /* パラメータ総バッファ長 */
                            rspCode = userDefRsp.Code;/* 応答コード */
                            if ((userDefRsp.Flag & TcpPacket.USERDEF_PLAST) != 0)
                            {
                                isLast = true;/* 最終フラグ */
                            }
                            else
                            {
                                isLast = false;
                            }
                            RspParmNo = userDefRsp.ParmNo;/* パラメータ番号（なお、応答番号ではない） */
                            rspParmTotalFrgmLen = 0;
                        }
                    }
                    // A fragment other than the expected one is not copied; the FTXOK below asks
                    // again for frgmNoIdx.
                    if (frgmNoIdx == userDefRsp.FrgmNo)
                    {
                        if (rspParmTotalFrgmLen < rspParm.Length)
                        {
                            int thisParmLen = userDefRsp.ParmLen;
                            if (thisParmLen > 0)
                            {
                                // Example: with a 100-byte rspParm and a total of 130 sent as 80
                                // then 50, the first copy takes 80 and FTXOK asks for fragment 1.
                                // The second copy is cut to 20, and the running total reaches 130,
                                // so the call returns with rspParmLen 130 but only 100 bytes
                                // stored.
                                if ((rspParmTotalFrgmLen + thisParmLen) > rspParm.Length)
                                {
                                    // 溢れる分は切り捨てる
                                    thisParmLen = rspParm.Length - rspParmTotalFrgmLen;
                                }
                                Array.Copy(RxPktBuf, userDefRsp.ParmOffs, rspParm, rspParmTotalFrgmLen, thisParmLen);
                            }
                        }
                        // The running total adds the full fragment length, not the shortened copy,
                        // so completion follows the peer's total. A total of 0 finishes after
                        // fragment 0.
                        rspParmTotalFrgmLen += userDefRsp.ParmLen;
                        // 全てのフラグメントを受信しきった場合
                        if (rspParmTotalFrgmLen >= rspParmLen)
                        {
                            // 全ての応答パラメータを受け取れた場合には抜ける
                            return;
                        }
                        frgmNoIdx++;
                    }

                    // 受信しきれなかった場合には、1つフラグメントを要求
                    int pktLen = TcpPacket.MakeUserDefRequest(TxPktBuf, SeqNo, ReqNo, RspParmNo,
                        0, frgmNoIdx, TcpPacket.USERDEF_FTXOK, 0x00, 0, null, 0, 0);

                    // パケットを送信
                    SendUserDefReqPkt(TxPktBuf, pktLen, timeout, cancelCheck);
                }
                else
                {
                    // PABRT ends the call and leaves the sub-type for the caller to handle.
                    if (UserDefRsp.SubType == TcpPacket.USERDEF_PABRT)
                    {
                        // 中断要求
                        return;
                    }
                    else if (UserDefRsp.SubType == TcpPacket.USERDEF_PRGRS)
                    {
                        // A progress reply goes back to the caller only when no fragment has been
                        // accepted yet. During reassembly it is passed over and the loop receives
                        // again, as it does for any other sub-type.
                        if (frgmNoIdx == 0)
                        {
                            // 各フラグメント情報を受信中では無い場合には、
                            // 該当パケットは何もせずにスルー後に次の処理へ
                            break;
                        }
                        // 各フラグメント情報を受信中には、この制御電文を受け取ってはいけない。
                    }
                }
            }
        }

        /// <summary>
        /// ユーザ定義の要求情報を送り、それに応じる応答情報を受け取ります。
        /// </summary>
        /// <param name="reqCode">要求コード</param>
        /// <param name="reqParm">要求パラメータ</param>
        /// <param name="reqParmLen">要求パラメータ長</param>
        /// <param name="isLastReq">最後の要求かどうか</param>
        /// <param name="rspCode">応答コード</param>
        /// <param name="rspParm">応答パラメータ</param>
        /// <param name="rspParmLen">応答パラメータ長</param>
        /// <param name="isLastRsp">最後の応答かどうか</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <param name="sender">呼び出し元のインスタンスオブジェクト</param>
        /// <returns>true：正常処理、false：対向機器にて確認中で未処理</returns> 
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        public override bool ExecUserDefRequest(ushort reqCode, byte[] reqParm, int reqParmLen, bool isLastReq,
            out ushort rspCode, byte[] rspParm, out int rspParmLen, out bool isLastRsp, int timeout, bool cancelCheck, object sender)
        {
            // Starts a new user-defined exchange: keep-alive is paused, ReqNo is advanced, and the
            // request is sent as the first of its exchange. Replies are then handled until the
            // peer gives a normal response (true) or asks for the next request (false). Progress
            // replies are passed on through NotifyReqPrgrssChanged, and waiting continues.
            rspCode = 0;
            rspParmLen = 0;
            isLastRsp = true;
            bool runNext;   // 動作行動を行うのかのフラグ

            // Pausing keep-alive keeps the NOP and read of KeepAliveRoutine from mixing with this
            // exchange on Sckt. The flag is set under KpAlvMtx, so this call first waits for a
            // keep-alive pass in progress to finish.
            SetKeepAliveCall(false);
            ReqNo++;

            try
            {
                // 送信処理
                SendUserDefRequest(reqCode, reqParm, reqParmLen, true, isLastReq, UserDefRsp, timeout, cancelCheck);

                // 受信処理
                bool needRecv = false;  // 対向機器からのレスポンスが来るまで次の処理を待つか
                while (true)
                {
                    RecvUserDefResponse(UserDefRsp, needRecv, out rspCode, rspParm, out rspParmLen, out isLastRsp, timeout, cancelCheck);

                    if (UserDefRsp.SubType == TcpPacket.USERDEF_NRML)
                    {
                        // 通常の応答型
                        if (isLastRsp)
                        {
                            // Keep-alive resumes only once the final response has arrived. While
                            // more responses are pending it stays paused across
                            // SendNextUserDefRequest and RecvNextUserDefResponse, and RspParmNo is
                            // advanced so the next request for a response names the following
                            // part.
                            SetKeepAliveCall(true);
                        }
                        else
                        {
                            // 応答パラメータの番号を加算
                            RspParmNo++;
                        }
                        runNext = true;
                        break;
                    }
                    else if (UserDefRsp.SubType == TcpPacket.USERDEF_PTXOK)
                    {
                        // 要求パラメータの番号を加算
                        ReqParmNo++;
                        // ReqParmNo is advanced so that the next SendNextUserDefRequest continues
                        // the parameter sequence. Keep-alive is left paused on this path.
                        runNext = false;
                        break;
                    }
                    else if (UserDefRsp.SubType == TcpPacket.USERDEF_PABRT)
                    {
                        // 中断要求
                        throw new UnitManageClientException(UnitManageClientError.ABORTED_BY_PEER, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(35));
                    }
                    else if (UserDefRsp.SubType == TcpPacket.USERDEF_PRGRS)
                    {
                        // 対向機器での処理中の状況を受け取った。
                        NotifyReqPrgrssChanged(sender, UserDefRsp.PrgrsCurVal, UserDefRsp.PrgrsTtlVal);
                    }
                    // 対向機器にて未処理の場合はもう一度対向機器側の応答があるまで待つ
                    needRecv = true;
                }
            }
            catch (CanceledException e)
            {
                // The abort is sent with cancelCheck false because CancelFlag is still set and
                // would otherwise stop the abort packet itself. AFTER_CANCEL_TIMEOUT bounds the
                // wait for the peer's confirmation. Any failure there is ignored, so the caller
                // still receives the cancel.
                try
                {
                    // キャンセルによる中断
                    AbortSendUserDefRequest(AFTER_CANCEL_TIMEOUT, false);
                }
                catch (Exception)
                {
                    // 何も実施しない
                }
                SetKeepAliveCall(true);
                throw (e);
            }
            catch (Exception e)
            {
                // Every other failure also resumes keep-alive, so a failed exchange does not leave
                // the link without NOPs.
                SetKeepAliveCall(true);
                throw (e);
            }

            return runNext;
        }

        /// <summary>
        /// 次の要求情報を送り、それに応じる応答情報を受け取ります。
        /// </summary>
        /// <param name="reqCode">要求コード</param>
        /// <param name="reqParm">要求パラメータ</param>
        /// <param name="reqParmLen">要求パラメータ長</param>
        /// <param name="isLastReq">最後の要求かどうか</param>
        /// <param name="rspCode">応答コード</param>
        /// <param name="rspParm">応答パラメータ</param>
        /// <param name="rspParmLen">応答パラメータ長</param>
        /// <param name="isLastRsp">最後の応答かどうか</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <param name="sender">呼び出し元のインスタンスオブジェクト</param>
        /// <returns>true：正常処理、false：対向機器にて確認中で未処理</returns> 
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        public override bool SendNextUserDefRequest(ushort reqCode, byte[] reqParm, int reqParmLen, bool isLastReq,
           out ushort rspCode, byte[] rspParm, out int rspParmLen, out bool isLastRsp, int timeout, bool cancelCheck, object sender)
        {
            // Continues an exchange that ExecUserDefRequest left open by returning false. The
            // request goes out without the first-request flag and without changing ReqNo, so the
            // sequence counters carry on, and replies are handled the same way. Keep-alive is not
            // paused again here because that return path leaves it paused.
            rspCode = 0;
            rspParmLen = 0;
            isLastRsp = true;
            bool runNext;   // 動作行動を行うのかのフラグ

            try
            {
                // 送信処理
                SendUserDefRequest(reqCode, reqParm, reqParmLen, false, isLastReq, UserDefRsp, timeout, cancelCheck);

                // 受信処理
                bool needRecv = false;  // 対向機器からのレスポンスが来るまで次の処理を待つか
                while (true)
                {
                    RecvUserDefResponse(UserDefRsp, needRecv, out rspCode, rspParm, out rspParmLen, out isLastRsp, timeout, cancelCheck);

                    if (UserDefRsp.SubType == TcpPacket.USERDEF_NRML)
                    {
                        // 通常の応答型
                        if (isLastRsp)
                        {
                            SetKeepAliveCall(true);
                        }
                        else
                        {
                            // 応答パラメータの番号を加算
                            RspParmNo++;
                        }
                        runNext = true;
                        break;
                    }
                    else if (UserDefRsp.SubType == TcpPacket.USERDEF_PTXOK)
                    {
                        // 要求パラメータの番号を加算
                        ReqParmNo++;
                        runNext = false;
                        break;
                    }
                    else if (UserDefRsp.SubType == TcpPacket.USERDEF_PABRT)
                    {
                        // 中断要求
                        throw new UnitManageClientException(UnitManageClientError.ABORTED_BY_PEER, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(36));
                    }
                    else if (UserDefRsp.SubType == TcpPacket.USERDEF_PRGRS)
                    {
                        // 対向機器での処理中の状況を受け取った。
                        NotifyReqPrgrssChanged(sender, UserDefRsp.PrgrsCurVal, UserDefRsp.PrgrsTtlVal);
                    }
                    // 対向機器にて未処理の場合はもう一度対向機器側の応答があるまで待つ
                    needRecv = true;
                }
            }
            catch (CanceledException e)
            {
                // Cancellation is handled as in ExecUserDefRequest: a PABRT is sent without cancel
                // checks, and keep-alive resumes before the cancel is rethrown.
                try
                {
                    // キャンセルによる中断
                    AbortSendUserDefRequest(AFTER_CANCEL_TIMEOUT, false);
                }
                catch (Exception)
                {
                    // 何も実施しない
                }
                SetKeepAliveCall(true);
                throw (e);
            }
            catch (Exception e)
            {
                SetKeepAliveCall(true);
                throw (e);
            }

            return runNext;
        }

        /// <summary>
        /// 次の応答情報を受け取ります。
        /// </summary>
        /// <param name="rspCode">応答コード</param>
        /// <param name="rspParm">応答パラメータ</param>
        /// <param name="rspParmLen">応答パラメータ長</param>
        /// <param name="isLastRsp">最後の応答かどうか</param>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        public override void RecvNextUserDefResponse(out ushort rspCode, byte[] rspParm, out int rspParmLen, out bool isLastRsp,
            int timeout, bool cancelCheck)
        {
            // Asks for the next response part of the current request by sending PTXOK with the
            // current RspParmNo, then reassembles the response. A normal response returns, and
            // PABRT ends in ABORTED_BY_PEER. Other sub-types, such as progress replies, are
            // received past.
            rspCode = 0;
            rspParmLen = 0;
            isLastRsp = true;

            // 要求情報送信
            int pktLen = TcpPacket.MakeUserDefRequest(TxPktBuf, SeqNo, ReqNo, RspParmNo,
                0, 0, TcpPacket.USERDEF_PTXOK, 0x00, 0, null, 0, 0);

            try
            {
                // パケットを送信
                SendPacket(TxPktBuf, pktLen, timeout, cancelCheck);

                // 受信処理
                do
                {
                    RecvUserDefResponse(UserDefRsp, true, out rspCode, rspParm,
                                        out rspParmLen, out isLastRsp, timeout, cancelCheck);
                    if (UserDefRsp.SubType == TcpPacket.USERDEF_NRML)
                    {
                        if (isLastRsp)
                        {
                            SetKeepAliveCall(true);
                        }
                        else
                        {
                            // 応答パラメータの番号を加算
                            RspParmNo++;
                        }
                        return;
                    }
                    if (UserDefRsp.SubType == TcpPacket.USERDEF_PABRT)
                    {
                        // 中断要求
                        break;
                    }
                } while (true);

                // Reached only through the PABRT break above.
                throw new UnitManageClientException(UnitManageClientError.ABORTED_BY_PEER, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(37));
            }
            catch (CanceledException e)
            {
                // A cancel here sends the response-side abort. As elsewhere, it runs with
                // cancelCheck false and its errors are dropped.
                try
                {
                    // キャンセルによる中断
                    AbortRecvUserDefResponse(AFTER_CANCEL_TIMEOUT, false);
                }
                catch (Exception)
                {
                    // 何も実施しない
                }
                SetKeepAliveCall(true);
                throw (e);
            }
            catch (Exception e)
            {
                SetKeepAliveCall(true);
                throw (e);
            }
        }

        /// <summary>
        /// ユーザ定義の要求情報を送った後に、中断要求を行います。
        /// </summary>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        public override void AbortSendUserDefRequest(int timeout, bool cancelCheck)
        {
            // 要求情報送信
            int pktLen = TcpPacket.MakeUserDefRequest(TxPktBuf, SeqNo, ReqNo, 0,
                0, 0, TcpPacket.USERDEF_PABRT, 0x00, 0, null, 0, 0);

            // パケットを送信
            SendPacket(TxPktBuf, pktLen, timeout, cancelCheck);

            // 受信チェック
            do
            {
                // Sends PABRT for the current ReqNo, then keeps reading matching user-defined
                // responses until the peer returns PABRT. With a finite timeout, RecvUserDefRspPkt
                // throws TIMEOUT if that reply does not come.
                RecvUserDefRspPkt(UserDefRsp, timeout, cancelCheck);
            } while (UserDefRsp.SubType != TcpPacket.USERDEF_PABRT);    // 中断要求の応答が返ったら終了
        }

        /// <summary>
        /// ユーザ定義の応答情報を受け取った後に、中断要求を行います。
        /// </summary>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        /// <param name="cancelCheck">中断のチェック方法(true：do/whileで中断チェック実施、false：中断チェック無し)</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        public override void AbortRecvUserDefResponse(int timeout, bool cancelCheck)
        {
            // 要求情報送信
            int pktLen = TcpPacket.MakeUserDefRequest(TxPktBuf, SeqNo, ReqNo, 0,
                0, 0, TcpPacket.USERDEF_PABRT, 0x00, 0, null, 0, 0);

            // パケットを送信
            SendPacket(TxPktBuf, pktLen, timeout, cancelCheck);

            // 受信チェック
            do
            {
                // Builds the same PABRT packet as AbortSendUserDefRequest and waits the same way.
                // In this class it is used when a cancel arrives while receiving a response rather
                // than while sending a request.
                RecvUserDefRspPkt(UserDefRsp, timeout, cancelCheck);
            } while (UserDefRsp.SubType != TcpPacket.USERDEF_PABRT);    // 中断要求の応答が返ったら終了
        }

        /// <summary>
        /// 中断要求フラグの設定を行います
        /// </summary>
        /// <param name="status">true:中断要求	false:中断要求解除</param>
        public override void SetCancelStatus(bool status)
        {
            // Calls that pass cancelCheck true check CancelFlag between wait slices, so a call
            // blocked in them notices the flag within about one 500 ms slice.
            CancelFlag = status;
        }

        /// <summary>
        /// パラメータバッファサイズを取得します。
        /// </summary>
        /// <returns>バッファサイズ取得</returns>
        public override int GetParmBufSize()
        {
            // Returns the per-fragment parameter size, the unit into which SendUserDefRequest
            // splits parameters.
            return TcpPacket.USERDEF_MAX_PRMLEN;
        }

        /// <summary>
        /// 切断要求エラー取得
        /// </summary>
        /// <param name="e">ソケットエラー</param>        
        /// <returns>true:切断要求	false:IO異常エラー</returns>
        protected bool IsDisconnectError(SocketException e)
        {
            // Only aborted, reset and not-connected errors count as a lost link, and callers then
            // set IsDisconnected. ENOBUFS, EISCONN and any other code are reported as IO_ERROR and
            // leave the connection state unchanged.
            switch (e.ErrorCode)
            {
                case SockErr.ECONNABORTED:
                case SockErr.ECONNRESET:
                case SockErr.ENOTCONN:
                    return true;
                case SockErr.ENOBUFS:
                case SockErr.EISCONN:
                default:
                    return false;
            }
        }

        /// <summary>
        /// キープアライブ処理を一時停止・再開するための要求を行います。
        /// </summary>
        /// <param name="flag">true:要求送信再開　false:要求送信一時停止</param>
        protected void SetKeepAliveCall(bool flag)
        {
            // Resuming also sets LastRxTime to now, so a long paused exchange is not taken as
            // silence by the next keep-alive pass.
            lock (KpAlvMtx)
            {
                KpAlvFlag = flag;
                if(flag)
                {
                    LastRxTime = Environment.TickCount;
                }
            }
        }

        /// <summary>
        /// NOP送信要求を行います。
        /// </summary>
        protected void SendNopRequest()
        {
            // NOP情報送信
            int pktLen = TcpPacket.MakeNopRequest(TxPktBuf, 0);
            // Sends a NOP with timeout 0 and no cancel checks, so it never waits for buffer space.
            // A partial NOP is recorded by SendPacket and completed by SendRestData before the
            // next packet.
            try
            {
                // パケットを送信
                SendPacket(TxPktBuf, pktLen, 0, false);
                // SendPacket advanced SeqNo for the NOP, and stepping it back keeps NOPs from
                // using up sequence numbers. If the send failed, SeqNo was not advanced and
                // nothing is undone.
                SeqNo--;
            }
            catch (Exception)
            {
                // NOPが送れなかったからといって、ここでは異常とはしない。
                // 次回のKeepAliveRoutineの処理で
                // IsDisconnectedが正しく設定される仕様であるため。
            }
        }

        /// <summary>
        /// [別スレッドから呼び出される要求]<br></br>
        /// キープアライブ処理を行います。<br></br>
        /// </summary>
        public override void KeepAliveRoutine()
        {
            // Runs one keep-alive pass while holding KpAlvMtx. Nothing happens after a disconnect
            // or while an exchange has paused keep-alive. Otherwise a NOP is sent and one
            // non-waiting read takes any packet already queued. If that read fails, usually with
            // TIMEOUT because nothing is queued, the link is marked lost only when CalcRestTimeout
            // finds no time left of KEEP_ALIVE_TIMEOUT counted from LastRxTime.
            lock (KpAlvMtx)
            {
                if (IsDisconnected)
                {
                    // 切断後
                    return;
                }
                if (!(KpAlvFlag))
                {
                    // 通信を一時的に停止するように要求された場合
                    return;
                }
                SendNopRequest();
                try
                {
                    // Timeout 0 makes this read take only data already queued, so it does not wait
                    // for the peer while the lock is held. A packet received here is parsed into
                    // Header and otherwise dropped.
                    RecvPacket(0, false);
                }
                catch (Exception)
                {
                    // 受信処理で何かが発生しても無視する。
                    // 切断か？
                    if ((!IsDisconnected)
                    && (CalcRestTimeout(KEEP_ALIVE_TIMEOUT, LastRxTime) == 0))
                    {
                        IsDisconnected = true;
                    }
                }
            }
        }

        /// <summary>
        /// 配信サーバ用ソケットから配信データをバッファにデータを受信します。
        /// </summary>
        /// <param name="buf">受信データを格納しているバッファオブジェクト</param>
        /// <param name="offset">受信したデータを格納するバイト配列中の書き込み開始位置</param>
        /// <param name="length">対向機器から受信するデータのバイト数</param>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        protected void DstrbRecvSub(byte[] buf, int offset, int length)
        {
            // Fills exactly length bytes from DstrbSckt with no timeout, polling in
            // DSTRB_END_CHECK_INTERVAL slices so that DstrbEndFlag ends the wait within about 500
            // ms with the cancel exception. It shares IsDisconnected with the main socket, so a
            // lost link on either socket stops both, and it does not update LastRxTime. The end
            // flag is checked before the length, so even a zero-length request throws once the
            // flag is set.
            if (DstrbEndFlag)
            {
                // 配信終了を通知されている場合
                throw CanceledExceptionObject;
            }

            if (length <= 0)
            {
                return;
            }

            int recvLen = 0;    // 受信バイト数
            bool exist = true; // データがある場合：true
            bool checkAvailable = true; // 受信キューを確認する場合：true

            do
            {
                if (IsDisconnected)
                {
                    // 切断された場合
                    throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(38));
                }

                do
                {
                    try
                    {
                        // As in RecvSub, the Available check is skipped once after a readable
                        // poll, so a closed peer shows up as a zero-byte Receive.
                        if (checkAvailable)
                        {
                            if (DstrbSckt.Available == 0)
                            {
                                // 受信キューにデータが無い場合
                                break;
                            }
                        }
                        else
                        {
                            checkAvailable = true;
                        }

                        // 受信データ取得
                        recvLen = DstrbSckt.Receive(buf, offset, length, SocketFlags.None);
                        if (recvLen == 0)
                        {
                            IsDisconnected = true;
                            // 切断された場合
                            throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(39));
                        }
                    }
                    catch (SocketException e)
                    {
                        if (IsDisconnectError(e))
                        {
                            IsDisconnected = true;
                            // 切断された場合
                            throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(40), e);
                        }
                        // 入出力エラー
                        throw new UnitManageClientException(UnitManageClientError.IO_ERROR, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(41), e);
                    }

                    offset += recvLen;
                    length -= recvLen;
                    if (length == 0)
                    {
                        // 取得完了の場合
                        return;
                    }
                } while (true);

                do
                {
                    if (IsDisconnected)
                    {
                        throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(42));
                    }
                    try
                    {
                        exist = DstrbSckt.Poll(DSTRB_END_CHECK_INTERVAL * 1000, SelectMode.SelectRead);
                    }
                    catch (SocketException e)
                    {
                        if (IsDisconnectError(e))
                        {
                            IsDisconnected = true;
                            // 切断された場合
                            throw new UnitManageClientException(UnitManageClientError.DISCONNECTED, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(43), e);
                        }
                        // 入出力エラー
                        throw new UnitManageClientException(UnitManageClientError.IO_ERROR, ComponentNoAPI, LibErrorInfo.UNIQUE_CODE(44), e);
                    }

                    // The end flag is checked after every poll, even when data has arrived, so an
                    // end request takes priority over pending data.
                    if (DstrbEndFlag)
                    {
                        throw CanceledExceptionObject;
                    }

                    if (exist)
                    {
                        checkAvailable = false;
                        break;
                    }
                } while (true);
            } while (true);
        }

        /// <summary>
        /// 配信情報を1つ受信します。
        /// </summary>
        /// <param name="header">電文ヘッダ情報</param>
        /// <returns>配信情報</returns>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception> 
        protected byte[] DstrbRecvPacketSub(TcpPacket.DstrbHeader header)
        {
            // Reads distribution packets until one with a valid terminator arrives and returns its
            // body, with the parsed header left in header. Each packet is a DSTRB_HDR_LEN-byte
            // header, a body of PktSize - DSTRB_HDR_LEN - 1 bytes and one END_CD byte. A packet
            // too short to hold the terminator, or whose final byte is not END_CD, is dropped and
            // the next header is read.
            int dataBufLen = 0;
            byte[] dataBuf = null;
            while (true)
            {
                // ヘッダ情報取得
                DstrbRecvSub(DstrbTmpBuf, 0, TcpPacket.DSTRB_HDR_LEN);
                TcpPacket.ParseDstrbHeader(DstrbTmpBuf, TcpPacket.DSTRB_HDR_LEN, header);

                if (header.PktSize >= TcpPacket.DSTRB_HDR_LEN + 1)
                {
                    // データ部分とターミネータのバッファ作成
                    dataBufLen = (int)(header.PktSize - TcpPacket.DSTRB_HDR_LEN) - 1;
                    // 実際に受信したデータ量に合わせてバッファを拡張しながら受信する
                    dataBuf = new byte[Math.Min(dataBufLen, TcpPacket.MAX_PKT_LEN)];
                    int receivedLen = 0;
                    while (receivedLen < dataBufLen)
                    {
                        if (receivedLen == dataBuf.Length)
                        {
                            int newLen = (int)Math.Min((long)dataBufLen, (long)dataBuf.Length * 2);
                            Array.Resize(ref dataBuf, newLen);
                        }
                        int chunkLen = dataBuf.Length - receivedLen;
                        DstrbRecvSub(dataBuf, receivedLen, chunkLen);
                        // DstrbRecvSub returns only after the whole chunk has been stored, so the
                        // full chunk length can be added.
                        receivedLen += chunkLen;
                    }
                    // The terminator is read into DstrbTmpBuf and is never part of the returned
                    // body.
                    DstrbRecvSub(DstrbTmpBuf, 0, 1);
                    if (DstrbTmpBuf[0] == TcpPacket.END_CD)
                    {
                        return dataBuf;
                    }
                    else
                    {
                        dataBuf = null;
                    }
                }
            }
        }

        /// <summary>
        /// [配信受信別スレッドから呼び出される処理]<br></br>
        /// 対向機器からの配信情報をパケット受信を行います。
        /// </summary>
        /// <returns>配信情報</returns>
        /// <exception cref="UnitManageClientException">UnitManageClient内部で異常が発生した場合</exception>
        public override DistributeData DstrbRecvPacket()
        {
            byte[] data = null;

            // Without a distribution socket, the distribution thread sleeps in 500 ms steps until
            // DstrbEndReceive or Disconnect raises DstrbEndFlag. It then ends with the same cancel
            // exception it would get from a live socket.
            if (DstrbSckt == null)
            {
                // 配信サーバに接続していない場合の配信要求完了まで待つ
                while (!DstrbEndFlag)
                {
                    System.Threading.Thread.Sleep(DSTRB_END_CHECK_INTERVAL);
                }
                throw CanceledExceptionObject;
            }

            do
            {
                data = DstrbRecvPacketSub(DstrbHeader);
                // Packets of any type other than data or unit status are skipped, and the next
                // packet is read.
                if (DstrbHeader.PktType == TcpPacket.DSTRB_PKT_TYPE_DATA)
                {
                    // データロガー配信データ取得
                    return new DistributeData(data);
                }
                else if (DstrbHeader.PktType == TcpPacket.DSTRB_PKT_TYPE_UNITSTS)
                {
                    // 1分間のユニット状態の配信データ取得
                    try
                    {
                        ushort nextMin = 0;
                        int mem1MinUsage = 0;
                        // The whole returned body is passed for parsing. A parse failure drops
                        // only this packet, and the loop waits for the next one.
                        TcpPacket.ParseUnitStsRequest(data, data.Length, out nextMin, out mem1MinUsage);
                        return new DistributeData(nextMin, mem1MinUsage);
                    }
                    catch (Exception)
                    {
                        // 解析に失敗したら、またDstrbRecvPacketSubを呼び出してパケット受信待ち
                        continue;
                    }
                }
            } while (true);
        }

        /// <summary>
        /// 配信受信処理の終了要求を行います。
        /// </summary>
        public override void DstrbEndReceive()
        {
            // This only raises the flag. The receiving thread sees it at its next check in
            // DstrbRecvSub or DstrbRecvPacket, within about DSTRB_END_CHECK_INTERVAL.
            DstrbEndFlag = true;
        }

        /// <summary>
        /// 配信サーバとの接続の解除要求します。
        /// </summary>
        /// <param name="timeout">ソケット通信のタイムアウト値[単位：ミリ秒](0～、-1時は無限)</param>
        public override void DstrbDisconnect(int timeout)
        {
            // この時点で通信は行われていないので、タイムアウトは関係ない
            try
            {
                // Closes the distribution socket and always clears the field. Unlike Disconnect,
                // it swallows every error. It does not raise DstrbEndFlag; DstrbEndReceive and
                // Disconnect do that.
                if (DstrbSckt != null)
                {
                    DstrbSckt.Close();
                }
            }
            catch (Exception)
            {
                ;   // 切断要求中にエラーが発生しても何も行わない
            }
            finally
            {
                DstrbSckt = null;
            }
        }
    }
}
