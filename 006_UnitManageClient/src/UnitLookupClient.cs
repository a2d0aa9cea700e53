/*
 * Finds units on the local IPv4 network by UDP broadcast and confirms one of them. Open collects
 * the host's own IPv4 addresses and creates a broadcast-enabled socket. Lookup broadcasts a
 * request and gathers parsed replies until its time window ends. Confirm rebroadcasts a confirm
 * request for one found unit until a reply carrying that unit's MAC arrives or Timeout runs out.
 * Both receive paths go through RecvPacket, which waits with Poll, drops packets whose header does
 * not parse, whose sender is not IPv4 or whose destination is not one of the host's addresses, and
 * tracks the time left with CalcRestTimeout. Calls must run as Open, then any number of Lookup and
 * Confirm calls, then Close or Dispose, after which the object cannot be opened again.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using GalleRex.HsDataLoggerUnit.Properties;

namespace GalleRex.HsDataLoggerUnit
{
    /// <summary>
    /// Public operations are serialized by lock(this), while StatusMutex guards only Status and
    /// ExeStatus, so a property setter called during a running operation fails with
    /// InvalidOperationException instead of waiting.
    /// </summary>
    public class UnitLookupClient : IDisposable
    {
        /// <summary>
        /// 既定のポート番号
        /// </summary>
        public const int DEFAULT_PORT = 49901;

        /// <summary>
        /// 既定のタイムアウト値
        /// </summary>
        public const int DEFAULT_TIMEOUT = 5000;

        /// <summary>
        /// 既定の応答待ちタイムアウト値
        /// </summary>
        public const int DEFAULT_LOOKUP_TIMEOUT = 3000;

        /// <summary>
        /// 既定の応答受信継続時間
        /// </summary>
        public const int DEFAULT_TOTAL_LOOKUP_TIMEOUT = 10000;

        /// <summary>
        /// 再送信待ち時間
        /// </summary>
        public const int RETRY_INTERVAL = 3000;

        /// <summary>
        /// 状態:未オープン
        /// </summary>
        public const int STATUS_NOT_OPENED = 0;

        /// <summary>
        /// 状態:Dispose済み (再利用不可)
        /// </summary>
        public const int STATUS_DISPOSED = 1;

        /// <summary>
        /// 状態:オープン済み
        /// </summary>
        public const int STATUS_OPENED = 2;

        /// <summary>
        /// 実行状態：処理待機中
        /// </summary>
        public const int EXE_STATUS_READY = 0;

        /// <summary>
        /// 実行状態：処理中
        /// </summary>
        public const int EXE_STATUS_BUSY = 1;

        /// <summary>
        /// Null until Open succeeds and set back to null by Close, or by Open when it fails.
        /// </summary>
        private Socket Sckt;
        /// <summary>
        /// Destination port for every broadcast; it is read into TxEndPoint during Open, which is
        /// why Port can only be changed before Open.
        /// </summary>
        private int PropPort;
        /// <summary>
        /// Total time in milliseconds that Confirm keeps resending and waiting.
        /// </summary>
        private int PropTimeout;
        /// <summary>
        /// Receive window in milliseconds for Lookup, measured from the moment the request is sent.
        /// </summary>
        private int PropLookupTimeout;
        /// <summary>
        /// Upper limit in milliseconds on how long Lookup keeps collecting replies, also measured
        /// from the send.
        /// </summary>
        private int PropTotalLookupTimeout;
        /// <summary>
        /// Guards Status and ExeStatus; the setters take only this lock, not lock(this).
        /// </summary>
        private object StatusMutex;
        /// <summary>
        /// One of the STATUS_* values; it only moves from NOT_OPENED to OPENED to DISPOSED, or
        /// straight from NOT_OPENED to DISPOSED.
        /// </summary>
        private int Status;
        /// <summary>
        /// EXE_STATUS_BUSY while Open, Close, Lookup or Confirm runs; setters check it through
        /// ThrowExceptionIfBusy.
        /// </summary>
        private int ExeStatus;
        /// <summary>
        /// The host's IPv4 addresses packed most-significant byte first, filled by Open and
        /// searched by IsSelfIPAddr.
        /// </summary>
        private uint[] SelfIPAddrList;
        /// <summary>
        /// Send and receive buffers of 1472 bytes, allocated once and reused by every call; a
        /// received packet stays in RxBuf only until the next receive.
        /// </summary>
        private byte[] TxBuf;
        private byte[] RxBuf;
        /// <summary>
        /// Reused header object that ParseHeader fills for each received packet and that callers
        /// then read for PktType and DstIPAddr.
        /// </summary>
        private LookupPacket.Header Header;
        /// <summary>
        /// Six-byte buffer that the response parsers write the reply's MAC address into; it is
        /// overwritten by each parse.
        /// </summary>
        private byte[] UnitMacAddr;
        /// <summary>
        /// TxEndPoint is the broadcast target; RxEndPoint (Any:0) is only a template handed to
        /// ReceiveFrom, which replaces it with the sender's address.
        /// </summary>
        private IPEndPoint TxEndPoint;
        private IPEndPoint RxEndPoint;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public UnitLookupClient()
            : base()
        {
            // The object starts unopened with default timeouts; the buffers are created here so
            // later calls never allocate them.
            Sckt = null;
            PropPort = DEFAULT_PORT;
            PropTimeout = DEFAULT_TIMEOUT;
            PropLookupTimeout = DEFAULT_LOOKUP_TIMEOUT;
            PropTotalLookupTimeout = DEFAULT_TOTAL_LOOKUP_TIMEOUT;
            SelfIPAddrList = null;
            TxBuf = new byte[1472];
            RxBuf = new byte[1472];
            Header = new LookupPacket.Header();
            UnitMacAddr = new byte[6];
            StatusMutex = new object();
            Status = STATUS_NOT_OPENED;
            ExeStatus = EXE_STATUS_READY;
        }

        /// <summary>
        /// ポートを生成する。
        /// </summary>
        /// <remarks>
        /// <para>
        /// この Open メソッドは、ユニット中継サーバ応答待ちのポートをオープンするメソッドです。
        /// </para>
        /// </remarks>
        public void Open()
        {
            // The outer lock keeps Open from overlapping any other operation; the inner lock
            // checks and marks the state atomically against the setters.
            lock (this)
            {
                // 状態をチェックする
                lock (StatusMutex)
                {
                    ThrowExceptionIfDisposed();
                    // Open is allowed only once, from the unopened state; a second call, or a call
                    // after Close, throws.
                    if (Status != STATUS_NOT_OPENED)
                    {
                        throw new InvalidOperationException();
                    }
                    // BUSY is set before any work so that setters are refused until the finally
                    // block restores READY.
                    ExeStatus = EXE_STATUS_BUSY;
                }

                // Set only after the socket and both endpoints exist, so the finally block can
                // tell full success from a partial open.
                bool openSuccess = false;
                try
                {
                    try
                    {
                        // Runs first, so a host with no IPv4 address fails before any socket is
                        // created.
                        MakeSelfIPAddrList();

                        // ポートを生成する
                        Sckt = new Socket(
                            AddressFamily.InterNetwork,
                            SocketType.Dgram,
                            ProtocolType.Udp);
                        // Broadcast must be enabled, otherwise SendTo to IPAddress.Broadcast is
                        // refused by the socket layer.
                        Sckt.EnableBroadcast = true;
                        Sckt.ReceiveBufferSize = 32768;

                        // TxEndPointのアドレスにはIPAddress.Broadcast(ブロードキャスト)を指定しておく
                        TxEndPoint = new IPEndPoint(IPAddress.Broadcast, PropPort);
                        // No Bind call is made; the UDP socket takes a local port when its first
                        // SendTo runs, and replies arrive on that port.
                        RxEndPoint = new IPEndPoint(IPAddress.Any, 0);
                        openSuccess = true;
                    }
                    catch (SocketException ex)
                    {
                        throw new UnitLookupClientException(
                            Resources.MSG_UNIT_LOOKUP_OPEN_ERROR,
                            UnitLookupClientError.PORT_NOT_OPENED,
                            (ushort)MCProtocolLayer.COMMON_LAYER,
                            LibErrorInfo.UNIQUE_CODE(1),
                            ex);
                    }
                    catch (UnitLookupClientException ex)
                    {
                        // Lets the exception from MakeSelfIPAddrList through unchanged instead of
                        // letting the general catch below wrap it.
                        throw ex;
                    }
                    catch (Exception ex)
                    {
                        throw new UnitLookupClientException(
                            Resources.MSG_UNIT_LOOKUP_SYSTEM_ERROR,
                            UnitLookupClientError.UNKNOWN_ERROR,
                            (ushort)MCProtocolLayer.COMMON_LAYER,
                            LibErrorInfo.UNIQUE_CODE(2),
                            ex);
                    }
                }
                finally
                {
                    lock (StatusMutex)
                    {
                        // On failure the partly built socket is closed and dropped, and Status
                        // stays NOT_OPENED, so Open can be called again.
                        if (openSuccess)
                        {
                            Status = STATUS_OPENED;
                        }
                        else if (Sckt != null)
                        {
                            try { Sckt.Close(); } catch (Exception) { }
                            Sckt = null;
                        }
                        ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        /// <summary>
        /// Resolving the empty host name returns the local host's own addresses; only the IPv4 ones
        /// are kept.
        /// </summary>
        private void MakeSelfIPAddrList()
        {
            IPAddress[] addrList;
            addrList = Dns.GetHostAddresses("");
            List<uint> keepAddrList = new List<uint>();
            for (int i = 0; i < addrList.Length; i++)
            {
                if (addrList[i].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    byte[] bAddr = addrList[i].GetAddressBytes();
                    uint addr = ((uint)bAddr[0] << 24) + ((uint)bAddr[1] << 16) + ((uint)bAddr[2] << 8) + bAddr[3];
                    keepAddrList.Add(addr);
                }
            }
            // Having no IPv4 address at all is treated as an open failure, because no reply could
            // then pass the destination check in RecvPacket.
            if (keepAddrList.Count > 0)
            {
                SelfIPAddrList = keepAddrList.ToArray();
                return;
            }
            else
            {
                throw new UnitLookupClientException(
                    Resources.MSG_UNIT_LOOKUP_OPEN_ERROR,
                    UnitLookupClientError.PORT_NOT_OPENED,
                    (ushort)MCProtocolLayer.COMMON_LAYER,
                    LibErrorInfo.UNIQUE_CODE(3));
            }
        }

        /// <summary>
        /// ポートをクローズする。
        /// </summary>
        public void Close()
        {
            // Close does not require the port to be open: an unopened instance can be closed too,
            // and in both cases it ends up disposed.
            lock (this)
            {
                // 状態をチェックする
                lock (StatusMutex)
                {
                    ThrowExceptionIfDisposed();
                    ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    try
                    {
                        // ポートをクローズする
                        if (Sckt != null)
                        {
                            // Sckt is null when Open was never called or failed, in which case
                            // only the state changes.
                            Sckt.Close();
                        }
                    }
                    catch (SocketException ex)
                    {
                        throw new UnitLookupClientException(
                            Resources.MSG_UNIT_LOOKUP_IO_ERROR,
                            UnitLookupClientError.IO_ERROR,
                            (ushort)MCProtocolLayer.COMMON_LAYER,
                            LibErrorInfo.UNIQUE_CODE(4),
                            ex);
                    }
                    catch (Exception ex)
                    {
                        throw new UnitLookupClientException(
                            Resources.MSG_UNIT_LOOKUP_SYSTEM_ERROR,
                            UnitLookupClientError.UNKNOWN_ERROR,
                            (ushort)MCProtocolLayer.COMMON_LAYER,
                            LibErrorInfo.UNIQUE_CODE(5),
                            ex);
                    }
                }
                finally
                {
                    // Runs even when Sckt.Close throws, so the instance is always disposed
                    // afterwards and a second Close raises ObjectDisposedException.
                    lock (StatusMutex)
                    {
                        Sckt = null;
                        Status = STATUS_DISPOSED;
                        ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        /// <summary>
        /// このインスタンスの使用しているすべてのリソースを解放する。
        /// </summary>
        public void Dispose()
        {
            // Close() において、オブジェクトの状態チェックを行って、Close 可能な状態で
            // なかった場合は例外が発生する。
            // Dispose() からは、オブジェクトの状態がどのような状態でも Close() 可能な
            // ので、呼び出し元の処理が例外で止まらないように try catchしておく
            try { Close(); } catch (Exception) { }
        }

        /// <summary>
        /// ユニット中継サーバに応答待ちパケットの要求送信の要求を行う。
        /// </summary>
        public UnitLookupInfo[] Lookup()
        {
            // Returns every reply received in the window, in arrival order and without removing
            // duplicates, or null rather than an empty array when none arrived.
            lock (this)
            {
                lock (StatusMutex)
                {
                    // 状態をチェックする
                    CheckStatus();
                    ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    // ユニット中継サーバ応答待ちパケットの要求(UDP/IP)を構築する
                    int txLen = LookupPacket.MakeLookupRequest(TxBuf);

                    // ユニット中継サーバ応答待ちパケットの要求(UDP/IP)を送信する
                    try
                    {
                        // A single broadcast is sent; Lookup never resends, it only listens
                        // afterwards.
                        Sckt.SendTo(TxBuf, txLen, SocketFlags.None, TxEndPoint);
                    }
                    catch (SocketException ex)
                    {
                        throw new UnitLookupClientException(
                            Resources.MSG_UNIT_LOOKUP_IO_ERROR,
                            UnitLookupClientError.IO_ERROR,
                            (ushort)MCProtocolLayer.COMMON_LAYER,
                            LibErrorInfo.UNIQUE_CODE(6),
                            ex);
                    }

                    // ユニットからの応答パケット(UDP/IP)を受信する
                    List<UnitLookupInfo> unitInfoList = new List<UnitLookupInfo>();
                    // Both remaining times below are measured from this single send moment, so
                    // with the defaults of 3000 and 10000 the loop ends once 3000 ms have passed
                    // since the send; TotalLookupTimeout only ends it sooner when it is set below
                    // LookupTimeout.
                    int saveTicks = Environment.TickCount;
                    int receivdfTimeout = CalcRestTimeout(LookupTimeout, saveTicks);
                    do
                    {
                        // A null result means nothing valid arrived before the window closed,
                        // which ends the collection.
                        UnitLookupInfo unitInfo = RecvLookupResponse(receivdfTimeout);
                        if (unitInfo == null)
                        {
                            break;
                        }

                        unitInfoList.Add(unitInfo);
                        // Checked after each accepted reply; when the total limit has run out, the
                        // reply just received is kept and collection stops.
                        if (CalcRestTimeout(TotalLookupTimeout, saveTicks) == 0)
                        {
                            break;
                        }
                        receivdfTimeout = CalcRestTimeout(LookupTimeout, saveTicks);
                    }
                    while (receivdfTimeout != 0);

                    if (unitInfoList.Count > 0)
                    {
                        return unitInfoList.ToArray();
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (UnitLookupClientException ex)
                {
                    // Errors already raised by this class, such as socket I/O errors from
                    // RecvPacket, pass through unchanged; anything else is wrapped as a system
                    // error.
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw new UnitLookupClientException(
                        Resources.MSG_UNIT_LOOKUP_SYSTEM_ERROR,
                        UnitLookupClientError.UNKNOWN_ERROR,
                        (ushort)MCProtocolLayer.COMMON_LAYER,
                        LibErrorInfo.UNIQUE_CODE(7),
                        ex);
                }
                finally
                {
                    lock (StatusMutex)
                    {
                        ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        /// <summary>
        /// Loops until a type-1 packet parses as a lookup response, skipping other packet types and
        /// unparsable ones while time is left in timeout, which is counted from entry; returns null
        /// when time runs out.
        /// </summary>
        private UnitLookupInfo RecvLookupResponse(int timeout)
        {
            int beginTicks = Environment.TickCount;
            int restTimeout = CalcRestTimeout(timeout, beginTicks);
            IPEndPoint targetEndPoint = null;
            string modelName = null;
            string errorCode = null;
            bool recvResult = false;
            while (recvResult == false)
            {
                recvResult = true;
                int pktLen = 0;
                // ReceiveFrom replaces the endpoint it is handed, so each attempt starts again
                // from the Any:0 template.
                targetEndPoint = RxEndPoint;
                bool result = RecvPacket(
                    RxBuf,
                    out pktLen,
                    ref targetEndPoint,
                    Header,
                    restTimeout);
                if (result == false)
                {
                    // 未受信である
                    return null;
                }

                // Only packet type 1 is a lookup response; any other type that passed RecvPacket
                // is dropped and waited past.
                if (Header.PktType != 1)
                {
                    recvResult = false;
                }
                if (recvResult)
                {
                    try
                    {
                        LookupPacket.ParseLookupResponse(
                            RxBuf,
                            pktLen,
                            out modelName,
                            out errorCode,
                            UnitMacAddr);
                    }
                    catch (Exception)
                    {
                        // A parse failure is not an error for the caller; the packet is simply
                        // skipped.
                        recvResult = false;
                    }
                }

                if (recvResult == false)
                {
                    // The remaining time is recomputed from entry, not reset, so skipped packets
                    // use up the same window.
                    restTimeout = CalcRestTimeout(timeout, beginTicks);
                    if (restTimeout == 0)
                    {
                        return null;
                    }
                }
            }

            // The result's IP comes from the UDP sender address, not from the packet body, and is
            // rebuilt from its raw bytes as a new IPAddress.
            IPAddress ipAddress = new IPAddress(
                targetEndPoint.Address.GetAddressBytes());
            return new UnitLookupInfo(ipAddress, modelName, errorCode, UnitMacAddr);
        }

        /// <summary>
        /// Waits up to timeout milliseconds for one datagram that has a parsable header, an IPv4
        /// sender and a DstIPAddr belonging to this host; returns false on timeout and throws
        /// UnitLookupClientException on other socket errors.
        /// </summary>
        private bool RecvPacket(
            byte[] buf,
            out int pktLen,
            ref IPEndPoint ipEndPoint,
            LookupPacket.Header header,
            int timeout)
        {
            pktLen = 0;
            bool result = false;
            EndPoint endPoint = null;
            int available = 0;

            int beginTicks = Environment.TickCount;   // TickCountは49.7日に一度0に戻る
            // Poll takes microseconds, so the millisecond timeout is converted; a negative timeout
            // becomes -1, which makes Poll wait with no limit.
            int restUSecTimeout = CalcRestUSecTimeout(timeout, beginTicks);
            bool recvFlag = false;
            while (recvFlag == false)
            {
                recvFlag = true;
                try
                {
                    // Data already queued is read at once without calling Poll.
                    available = Sckt.Available;
                }
                catch (SocketException ex)
                {
                    throw new UnitLookupClientException(
                        Resources.MSG_UNIT_LOOKUP_IO_ERROR,
                        UnitLookupClientError.IO_ERROR,
                        (ushort)MCProtocolLayer.COMMON_LAYER,
                        LibErrorInfo.UNIQUE_CODE(8),
                        ex);
                }

                // 受信データが 無い か？
                if (available == 0)
                {
                    // 受信データが届くまで、残りタイムアウト時間分だけ待つ
                    do
                    {
                        try
                        {
                            // A true result means data is readable; false means the wait ran out,
                            // after which it polls again with whatever time is left.
                            result = Sckt.Poll(restUSecTimeout, SelectMode.SelectRead);
                        }
                        catch (SocketException ex)
                        {
                            throw new UnitLookupClientException(
                                Resources.MSG_UNIT_LOOKUP_IO_ERROR,
                                UnitLookupClientError.IO_ERROR,
                                (ushort)MCProtocolLayer.COMMON_LAYER,
                                LibErrorInfo.UNIQUE_CODE(9),
                                ex);
                        }

                        // result == false は、Pollが「時間切れ」を検出だった場合
                        if (result == false)
                        {
                            // With 3000 ms requested and a Poll that gave up after 1200 ms, the
                            // next Poll gets 1,800,000 µs; once nothing is left, it returns false.
                            restUSecTimeout = CalcRestUSecTimeout(timeout, beginTicks);
                            if (restUSecTimeout == 0)
                            {
                                return false;
                            }
                        }
                    }
                    while (result == false);
                }

                // 受信操作を行う
                try
                {
                    endPoint = ipEndPoint;
                    // The whole datagram is read into buf; pktLen is its byte count, and the
                    // endpoint is replaced with the sender's address.
                    pktLen = Sckt.ReceiveFrom(buf, ref endPoint);
                }
                catch (SocketException ex)
                {
                    // These two codes cause the packet to be skipped and another receive attempt
                    // made within the same time limit, instead of an error being thrown.
                    if (ex.ErrorCode == 10040)
                    {
                        // WSAEMSGSIZE(10040) が返ってきた場合は受信をやり直す
                        recvFlag = false;
                    }
                    else if (ex.ErrorCode == 10054)
                    {
                        // WSAECONNRESET(10054) が返ってきた場合は受信をやり直す
                        recvFlag = false;
                    }
                    else
                    {
                        throw new UnitLookupClientException(
                            Resources.MSG_UNIT_LOOKUP_IO_ERROR,
                            UnitLookupClientError.IO_ERROR,
                            (ushort)MCProtocolLayer.COMMON_LAYER,
                            LibErrorInfo.UNIQUE_CODE(10),
                            ex);
                    }
                }

                // 受信ヘッダの解析を行う
                if (recvFlag)
                {
                    try
                    {
                        // The sender address is passed back to the caller through the ref
                        // parameter even when the packet is then rejected below.
                        ipEndPoint = (IPEndPoint)endPoint;
                        recvFlag = LookupPacket.ParseHeader(buf, pktLen, header);
                    }
                    catch (Exception)
                    {
                        recvFlag = false;
                    }
                }

                // 送信元が IPv4 であることと、宛先が自IPアドレスであることを判定する
                if (recvFlag == true
                    && ipEndPoint.Address.AddressFamily != AddressFamily.InterNetwork)
                {
                    recvFlag = false;
                }
                if (recvFlag == true)
                {
                    // A broadcast can reach hosts it was not meant for, so only packets whose
                    // header destination matches one of this host's addresses are accepted.
                    recvFlag = IsSelfIPAddr(header.DstIPAddr);
                }

                // 上記で解析できないヘッダのデータが来た場合
                if (recvFlag == false)
                {
                    // 再度、(残りタイムアウト時間で)受信処理を行う
                    restUSecTimeout = CalcRestUSecTimeout(timeout, beginTicks);
                    if (restUSecTimeout == 0)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Linear search over the host's IPv4 list built by Open, which Open guarantees to be
        /// non-empty.
        /// </summary>
        private bool IsSelfIPAddr(uint ipAddr)
        {
            foreach (uint addrItem in SelfIPAddrList)
            {
                if (addrItem == ipAddr)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Converts the remaining milliseconds to microseconds for Socket.Poll, clamping at
        /// Int32.MaxValue: 2147483 ms gives 2,147,483,000 µs, which still fits, while 2147484 ms or
        /// more would overflow, so those values return Int32.MaxValue.
        /// </summary>
        private int CalcRestUSecTimeout(int timeout, int beginTime)
        {
            int msec = CalcRestTimeout(timeout, beginTime);
            if (msec >= 0)
            {
                if (msec <= 2147483)
                {
                    return msec * 1000;
                }
                else
                {
                    return Int32.MaxValue;
                }
            }
            else
            {
                // msecが(-1)、つまり、無制限が指定されている場合、システムにも無制限を
                // 指定しなければいけないので、(-1)を返却
                return -1;
            }
        }

        /// <summary>
        /// Returns the milliseconds left of timeout since beginTime, or 0 once it has run out; for
        /// example timeout 3000 with 1200 ms elapsed gives 1800, and 3000 ms or more elapsed gives
        /// 0.
        /// </summary>
        private int CalcRestTimeout(int timeout, int beginTime)
        {
            if (timeout >= 0)
            {
                // Subtracting before the cast to uint gives the correct elapsed time across
                // TickCount wraparound in the default unchecked context: beginning 100 ticks
                // before Int32.MaxValue and now 200 ticks after Int32.MinValue gives an elapsed
                // time of 301.
                uint waitTicks = (uint)(Environment.TickCount - beginTime);
                if ((uint)timeout > waitTicks)
                {
                    return timeout - (int)waitTicks;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                // timeoutが負、つまり、無制限が指定されている場合、システムにも無制限を
                // 指定しなければいけないので、(-1)を返却
                return -1;
            }
        }

        /// <summary>
        ///     ユニット中継サーバ確定パケットの要求パケット(UDP/IP)を送信する。
        /// </summary>
        /// <param name="unitInfo">ユニット情報</param>
        public void Confirm(UnitLookupInfo unitInfo)
        {
            // Checked before taking any lock, so a null argument fails without touching the state.
            if (unitInfo == null)
            {
                throw new ArgumentNullException();
            }

            lock (this)
            {
                lock (StatusMutex)
                {
                    // 状態をチェックする
                    CheckStatus();
                    ExeStatus = EXE_STATUS_BUSY;
                }

                try
                {
                    // ユニット中継サーバ確定パケットの要求パケット(UDP/IP)を構築する
                    byte[] ipAddrBytes = unitInfo.IPAddress.GetAddressBytes();
                    // The unit's IPv4 address is packed most-significant byte first, the same
                    // order MakeSelfIPAddrList uses.
                    uint destIPAddress = ((uint)ipAddrBytes[0] << 24) + ((uint)ipAddrBytes[1] << 16)
                        + ((uint)ipAddrBytes[2] << 8) + ipAddrBytes[3];
                    int txLen = LookupPacket.MakeConfirmRequest(
                        TxBuf,
                        destIPAddress,
                        unitInfo.MacAddr);

                    // Timeout is counted from here across all resends, not per attempt.
                    int saveTicks = Environment.TickCount;

                    try
                    {
                        // Each round broadcasts the request again and then waits for a matching
                        // reply for up to RETRY_INTERVAL; with Timeout 5000 it waits 3000 ms,
                        // resends, waits 2000 ms, then throws TIMEOUT.
                        while (true)
                        {
                            // ユニット中継サーバ確定パケットの要求パケットを送信する
                            try
                            {
                                Sckt.SendTo(TxBuf, txLen, SocketFlags.None, TxEndPoint);
                            }
                            catch (SocketException ex)
                            {
                                throw new UnitLookupClientException(
                                    Resources.MSG_UNIT_CONFIRM_IO_ERROR,
                                    UnitLookupClientError.IO_ERROR,
                                    (ushort)MCProtocolLayer.COMMON_LAYER,
                                    LibErrorInfo.UNIQUE_CODE(11),
                                    ex);
                            }

                            // ユニットからの応答パケット(UDP/IP)を受信する
                            int receivdfTimeout = CalcRestTimeout(Timeout, saveTicks);
                            // Limits each wait to RETRY_INTERVAL so that a lost request or reply
                            // is retried instead of being waited on for the whole Timeout.
                            if (receivdfTimeout > RETRY_INTERVAL)
                            {
                                receivdfTimeout = RETRY_INTERVAL;
                            }
                            bool success = RecvConfirmResponse(receivdfTimeout, unitInfo.MacAddr);
                            if (success == false)
                            {
                                // With Timeout 0 there is a single send and a non-blocking receive
                                // check, and if no reply is queued the timeout is thrown at once.
                                if (CalcRestTimeout(Timeout, saveTicks) != 0)
                                {
                                    // タイムアウトしていないので、
                                    // ユニット中継サーバ確定パケットの要求パケットの送信に戻る
                                    continue;
                                }
                                else
                                {
                                    throw new UnitLookupClientException(
                                        Resources.MSG_UNIT_CONFIRM_TIMEOUT,
                                        UnitLookupClientError.TIMEOUT,
                                        (ushort)MCProtocolLayer.COMMON_LAYER,
                                        LibErrorInfo.UNIQUE_CODE(12));
                                }
                            }
                            break;
                        }
                    }
                    catch (UnitLookupClientException ex)
                    {
                        throw ex;
                    }
                    catch (Exception ex)
                    {
                        throw new UnitLookupClientException(
                            Resources.MSG_UNIT_CONFIRM_SYSTEM_ERROR,
                            UnitLookupClientError.UNKNOWN_ERROR,
                            (ushort)MCProtocolLayer.COMMON_LAYER,
                            LibErrorInfo.UNIQUE_CODE(13),
                            ex);
                    }
                }
                finally
                {
                    lock (StatusMutex)
                    {
                        ExeStatus = EXE_STATUS_READY;
                    }
                }
            }
        }

        /// <summary>
        /// Waits up to timeout milliseconds for a type-2 packet that parses as a confirm response
        /// and whose six MAC bytes equal macAddr; other packets are skipped within the same window,
        /// and false means none arrived in time.
        /// </summary>
        private bool RecvConfirmResponse(int timeout, byte[] macAddr)
        {
            int beginTicks = Environment.TickCount;
            int restTimeout = CalcRestTimeout(timeout, beginTicks);
            IPEndPoint targetEndPoint = null;
            bool recvResult = false;
            while (recvResult == false)
            {
                recvResult = true;
                int pktLen = 0;
                targetEndPoint = RxEndPoint;
                bool result = true;
                try
                {
                    result = RecvPacket(
                        RxBuf,
                        out pktLen,
                        ref targetEndPoint,
                        Header,
                        restTimeout);
                }
                catch (UnitLookupClientException ex)
                {
                    // I/O errors from the shared receive path are rethrown with the confirm
                    // message, so Confirm reports them as confirm errors.
                    throw new UnitLookupClientException(
                        Resources.MSG_UNIT_CONFIRM_IO_ERROR,
                        UnitLookupClientError.IO_ERROR,
                        (ushort)MCProtocolLayer.COMMON_LAYER,
                        LibErrorInfo.UNIQUE_CODE(14),
                        ex);
                }
                if (result == false)
                {
                    // 未受信である
                    return false;
                }

                // Only packet type 2 is a confirm response; lookup replies and other types
                // arriving now are skipped.
                if (Header.PktType != 2)
                {
                    recvResult = false;
                }
                if (recvResult)
                {
                    try
                    {
                        LookupPacket.ParseConfirmResponse(
                            RxBuf,
                            pktLen,
                            UnitMacAddr);
                    }
                    catch (Exception)
                    {
                        recvResult = false;
                    }
                }
                if (recvResult)
                {
                    // MACアドレス部が同一か？
                    for (int i = 0; i < 6; i++)
                    {
                        if (UnitMacAddr[i] != macAddr[i])
                        {
                            recvResult = false;
                            break;
                        }
                    }
                }

                if (recvResult == false)
                {
                    // Time spent on rejected packets counts against the same window, which is
                    // measured from entry.
                    restTimeout = CalcRestTimeout(timeout, beginTicks);
                    if (restTimeout == 0)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// オブジェクト破棄後の操作を不許可にする制御を行う。
        /// </summary>
        private void ThrowExceptionIfDisposed()
        {
            // Disposal is final: no public operation is allowed once Status reaches DISPOSED.
            if (Status == STATUS_DISPOSED)
            {
                throw new ObjectDisposedException(this.ToString());
            }
        }

        /// <summary>
        /// 処理中に操作を不許可にする制御を行う。
        /// </summary>
        private void ThrowExceptionIfBusy()
        {
            // Used only by the property setters; the public operations wait on lock(this) instead
            // of checking this.
            if (ExeStatus != EXE_STATUS_READY)
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// 状態を確認する。
        /// </summary>
        /// <remarks>
        /// オブジェクト破棄後と未オープンでないかを確認する。
        /// </remarks>
        private void CheckStatus()
        {
            ThrowExceptionIfDisposed();
            // Lookup and Confirm need the socket and the address list that only a successful Open
            // creates.
            if (Status == STATUS_NOT_OPENED)
            {
                throw new System.InvalidOperationException();
            }
        }

        /// <summary>
        /// ポート番号を指定・取得する。
        /// </summary>
        /// <remarks>
        /// ポートが <b>未オープン</b> のときのみ、設定することが出来ます。
        /// </remarks>
        public int Port
        {
            get { return PropPort; }
            set
            {
                // Range is checked before the state, so an invalid value gives
                // ArgumentOutOfRangeException even when the port is already open.
                if (value < 0 || value > 65535)
                {
                    throw new ArgumentOutOfRangeException();
                }

                lock (StatusMutex)
                {
                    // TxEndPoint is built from PropPort during Open, so a change after Open would
                    // not take effect; it is refused instead.
                    if (Status != STATUS_NOT_OPENED)
                    {
                        throw new InvalidOperationException();
                    }
                    ThrowExceptionIfBusy();
                    PropPort = value;
                }
            }
        }

        /// <summary>
        /// ユニット中継サーバ確定パケットの応答受信のタイムアウト値[ミリ秒] を指定・取得する。
        /// </summary>
        public int Timeout
        {
            get { return PropTimeout; }
            set
            {
                // Negative values are refused, so the no-limit (-1) branch in CalcRestTimeout is
                // never reached through this property.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }

                lock (StatusMutex)
                {
                    // Unlike Port, this may be changed after Open, as long as no operation is
                    // running.
                    ThrowExceptionIfBusy();
                    PropTimeout = value;
                }
            }
        }

        /// <summary>
        /// ユニット中継サーバ要求応答パケットの、応答待ちタイムアウト値[ミリ秒] を指定・取得する。
        /// </summary>
        public int LookupTimeout
        {
            get { return PropLookupTimeout; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }

                lock (StatusMutex)
                {
                    // Takes effect on the next Lookup, which reads the value once when it sends
                    // its request.
                    ThrowExceptionIfBusy();
                    PropLookupTimeout = value;
                }
            }
        }

        /// <summary>
        /// ユニット中継サーバ要求応答パケットの、連続受信時間[ミリ秒] を指定・取得する。
        /// </summary>
        public int TotalLookupTimeout
        {
            get { return PropTotalLookupTimeout; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }

                lock (StatusMutex)
                {
                    // Only limits Lookup when it is smaller than LookupTimeout, since both are
                    // measured from the same send time.
                    ThrowExceptionIfBusy();
                    PropTotalLookupTimeout = value;
                }
            }
        }
    }
}
