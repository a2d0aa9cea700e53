/*
 * Implements a UDP client for an extension unit. Connect broadcasts a lookup, requires exactly one
 * responder, then negotiates a session port and an optional second port for unit-initiated
 * distribution traffic. Requests are sent to the broadcast address, and replies are kept only when
 * the sender endpoint, magic value and destination address all match. The shared fields SeqNo,
 * ReqNo, ReqParmNo and RspParmNo number each exchange. User-defined requests and responses are
 * split into fragments, and RecvUserDefRspPkt drives resends, NOP packets and progress notices
 * through CalcRxPktWaitTime. KeepAliveRoutine acts only while SetKeepAliveCall has enabled it
 * under KpAlvMtx, and a separate loop in DstrbRecvPacket reassembles distribution blocks until
 * DstrbEndFlag is set.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace GalleRex.HsDataLoggerUnit
{
    /// <summary>
    /// 拡張ユニット(イーサネット)と通信する通信クラスの機能を提供します。
    /// </summary>
    internal class EtherCommunicator : BaseCommunicator
    {
        /// <summary>Cancelフラグはこの周期でチェックします(msec)</summary>
        private const int CANCEL_CHECK_INTERVAL = 500;
        /// <summary>Cancel後の強制切断する時間(msec)</summary>
        private const int AFTER_CANCEL_TIMEOUT = 500;
        /// <summary>再送間隔(msec)</summary>
        private const int RETRY_INTERVAL = 5000;

        /// <summary>分配データ受信完了確認周期(msec)</summary>
        private const int DSTRB_END_CHECK_INTERVAL = 500;

        /// <summary>RxPktingのTimeout種類：受信待ち</summary>
        private const int TMOUT_TYPE_RX = 1;
        /// <summary>RxPktingのTimeout種類：Keepalive要求</summary>
        private const int TMOUT_TYPE_KPALV = 2;
        /// <summary>RxPktingのTimeout種類：再送間隔</summary>
        private const int TMOUT_TYPE_RETRY = 3;
        /// <summary>RxPktingのTimeout種類：NOP周期</summary>
        private const int TMOUT_TYPE_TXNOP = 4;

        /// <summary>通信処理のエラー分類コード</summary>
        private const ushort ERR_COMM = 4;

        /// <summary>ユーザー定義要求／応答のサブ種別：通常の要求／応答</summary>
        private const byte USER_SUB_TYPE_NORMAL = 0;
        /// <summary>ユーザー定義要求／応答のサブ種別：次の要求／応答</summary>
        private const byte USER_SUB_TYPE_NEXT = 1;
        /// <summary>ユーザー定義要求／応答のサブ種別：中断</summary>
        private const byte USER_SUB_TYPE_ABORT = 3;
        /// <summary>ユーザー定義要求／応答のサブ種別：分割パケット要求</summary>
        private const byte USER_SUB_TYPE_FRGM = 4;
        /// <summary>ユーザー定義要求／応答のサブ種別：処理待ち(進捗通知)</summary>
        private const byte USER_SUB_TYPE_WAIT = 6;

        /// <summary>ユーザー定義要求のフラグ：最初の要求パケット</summary>
        private const byte USER_FLAG_FIRST = 1;
        /// <summary>ユーザー定義要求／応答のフラグ：最後のパケット</summary>
        private const byte USER_FLAG_LAST = 2;

        /// <summary>分配データ通信のパケットデータ最大長</summary>
        private const int DSTRB_DATA_SIZE = 1428;

        /// <summary> UDPサーバー側のポート番号 </summary>
        private int SvrPort;

        /// <summary> 問い合わせのタイムアウト値(ミリ秒) </summary>
        private int LookupTimeout;


        /// <summary> 自機のIPアドレス値 </summary>
        private uint MyIPAddr;
        /// <summary> 確立したUDPコネクションの相手側IPアドレス値 </summary>
        private uint PeerIPAddr;
        /// <summary> 確立したUDPコネクションの相手側ポート番号値 </summary>
        private int PeerPort;
        /// <summary> UDPソケット </summary>
        private Socket Sckt;
        /// <summary> パケットのシーケンス番号 </summary>
        private uint SeqNo;
        /// <summary> リクエスト番号 </summary>
        private uint ReqNo;
        /// <summary> リクエストパラメタ番号 </summary>
        private uint ReqParmNo;
        /// <summary> 応答パラメタ番号 </summary>
        private uint RspParmNo;
        /// <summary> 接続が切断されたことを示すフラグ true：切断 false：それ以外 </summary>
        private bool IsDisconnected;
        /// <summary> 送信パケット用バッファ </summary>
        private byte[] TxPktBuf;
        /// <summary> 受信パケット用バッファ </summary>
        private byte[] RxPktBuf;
        /// <summary> 受信パケット長 </summary>
        private int RxPktLen;
        /// <summary> 送信パケット長 </summary>
        private int TxPktLen;
        /// <summary> 直前に処理を行った受信シーケンス番号 </summary>
        private uint PrvRxSeqNo;
        /// <summary> 処理済シーケンス番号判定 true：判定対象 false：判定対象外(PrvRxSeqNo設定前) </summary>
        private bool PrvRxSeqNoFlag;
        /// <summary> 送信用UDPエンドポイント </summary>
        private IPEndPoint TxEndPoint;
        /// <summary> 受信用UDPエンドポイント </summary>
        private IPEndPoint RxEndPoint;
        /// <summary> 確立したUDPコネクションの相手側IPアドレス・ポート番号の割り当て済UDPエンドポイント(EqualsメソッドでIPアドレスの比較を行うための流用) </summary>
        private IPEndPoint PeerEndPoint;
        /// <summary> ＮＯＰパケット用バッファ </summary>
        private byte[] TxNopBuf;
        /// <summary> KeepAlive呼出状態用Mutexオブジェクト </summary>
        private object KpAlvMtx;
        /// <summary> KeepAlive呼出状態フラグ true：呼出される false：呼出されない </summary>
        private bool KpAlvFlag;
        /// <summary> 最後に目的アプリからパケットを受信したTickCount値 </summary>
        private int LastRxTime;
        /// <summary> パケットヘッダ保存領域 </summary>
        private EtherPacket.Header Header;
        /// <summary> ユーザー定義要求／応答情報保存領域 </summary>
        private EtherPacket.UserDefData UserDefRsp;


        /// <summary> 分配用UDPソケット </summary>
        private Socket DstrbSckt;
        /// <summary> 確立したUDPコネクションの相手側分配用ポート番号値 </summary>
        private int DstrbPeerPort;
        /// <summary> 分配用ソケット受信終了フラグ true：受信終了 false：受信中 </summary>
        private bool DstrbEndFlag;
        /// <summary> 分配データ通信用シーケンス番号 </summary>
        private uint DstrbSeqNo;
        /// <summary> 分配データ通信用リクエスト番号 </summary>
        private uint DstrbReqNo;
        /// <summary> 分配データ通信用フラグメント番号 </summary>
        private uint DstrbFrgmNo;
        /// <summary> 分配データ通信用分配データ長 </summary>
        private int DstrbDataLen;
        /// <summary> 分配データ通信用フラグメント番号最大値 </summary>
        private uint DstrbMaxFrgmNo;
        /// <summary> 分配データ通信用データ格納バッファ </summary>
        private byte[] DstrbDataBuf;
        /// <summary> 分配データ送信用UDPエンドポイント </summary>
        private IPEndPoint DstrbTxEndPoint;
        /// <summary> 分配データ受信用UDPエンドポイント </summary>
        private IPEndPoint DstrbRxEndPoint;
        /// <summary> 分配データ確立したUDPコネクションの相手側IPアドレス・ポート番号の割り当て済UDPエンドポイント(EqualsメソッドでIPアドレスの比較を行うための流用) </summary>
        private IPEndPoint DstrbPeerEndPoint;
        /// <summary> 分配データ送信パケット用バッファ </summary>
        private byte[] DstrbTxBuf;
        /// <summary> 分配データ受信パケット用バッファ </summary>
        private byte[] DstrbRxBuf;
        /// <summary> 分配データ受信パケット長 </summary>
        private int DstrbRxPktLen;
        /// <summary> 分配データ送信パケット長 </summary>
        private int DstrbTxPktLen;
        /// <summary> 分配データヘッダ受信シーケンス番号 </summary>
        private uint DstrbRxSeqNo;
        /// <summary> 分配データ通信用パケットヘッダ保存領域 </summary>
        private EtherPacket.DstrbHeader DstrbHeader;
        /// <summary> 分配データ通信用分配データ要求情報保存領域 </summary>
        private EtherPacket.DstrbDataReq DstrbDataReq;

        /// <summary>
        /// EtherCommunicatorクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="port">イーサネット用ポート番号</param>
        /// <param name="lookupTimeout">機器検索のタイムアウト時間(ミリ秒)</param>
        public EtherCommunicator(int port, int lookupTimeout)
        {
            SvrPort = port;
            LookupTimeout = lookupTimeout;
            MyIPAddr = 0;
            PeerIPAddr = 0;
            PeerPort = 0;
            Sckt = null;
            SeqNo = 0;
            ReqNo = 0;
            ReqParmNo = 0;
            RspParmNo = 0;
            IsDisconnected = false;
            // Both packet buffers are MAX_PKT_LEN long, the same upper bound the receive paths use
            // to reject a datagram, so any accepted packet fits in them.
            TxPktBuf = new byte[EtherPacket.MAX_PKT_LEN];
            RxPktBuf = new byte[EtherPacket.MAX_PKT_LEN];
            RxPktLen = 0;
            TxPktLen = 0;
            PrvRxSeqNo = 0;
            // Starting false makes RecvUserDefRspPkt accept the first user-defined response
            // whatever its sequence number; after that, a response repeating PrvRxSeqNo is dropped
            // as a duplicate.
            PrvRxSeqNoFlag = false;
            TxEndPoint = null;
            RxEndPoint = null;
            PeerEndPoint = null;
            TxNopBuf = new byte[36];
            KpAlvMtx = new object();
            // Keep-alive stays disabled until Connect succeeds, so a timer calling
            // KeepAliveRoutine earlier sends and reads nothing.
            KpAlvFlag = false;
            LastRxTime = 0;
            Header = new EtherPacket.Header();
            UserDefRsp = new EtherPacket.UserDefData();

            DstrbSckt = null;
            DstrbPeerPort = 0;
            DstrbEndFlag = false;
            DstrbTxEndPoint = null;
            DstrbRxEndPoint = null;
            DstrbPeerEndPoint = null;
            DstrbTxBuf = new byte[EtherPacket.MAX_PKT_LEN];
            DstrbRxBuf = new byte[EtherPacket.MAX_PKT_LEN];
            DstrbRxPktLen = 0;
            DstrbTxPktLen = 0;
            DstrbRxSeqNo = 0;
            DstrbSeqNo = 0;
            DstrbReqNo = 0;
            DstrbFrgmNo = 0;
            DstrbDataLen = 0;
            DstrbMaxFrgmNo = 0;
            // A null block buffer makes DstrbProcDstrbDataReq drop any data fragment that arrives
            // before a fragment number 0 has opened a block.
            DstrbDataBuf = null;
            DstrbHeader = new EtherPacket.DstrbHeader();
            DstrbDataReq = new EtherPacket.DstrbDataReq();

        }

        /// <summary>
        /// データ記録装置との接続を行います。
        /// 接続処理後、一定間隔でKeepAliveRoutineメソッドを呼び出してください。
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="timeout">タイムアウト時間(ミリ秒)</param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <exception cref="UnitManageClientException">この処理のデータ記録装置異常による失敗</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        public override void Connect(string userName, string password, int timeout, bool cancelCheck)
        {
            // Local IPv4 addresses are collected first; lookup answers count only when addressed
            // to one of them, and the one actually used becomes MyIPAddr.
            uint[] myIPAddrList = MakeMyIPAddrList();

            // The socket is non-blocking and broadcast-enabled because lookup, connect and all
            // later requests go to the broadcast address, and every wait is done with Poll instead
            // of a blocking receive.
            Sckt = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            Sckt.Blocking = false;
            Sckt.EnableBroadcast = true;

            try
            {
                // Blocks for the whole LookupTimeout and throws unless exactly one unit answered;
                // because the fields themselves are the out arguments, PeerEndPoint then holds the
                // unit's address and the port it replied from.
                LookupUnit(myIPAddrList, out PeerEndPoint, out MyIPAddr, LookupTimeout, cancelCheck);

                // 通信相手のIPアドレスは、PeerEndPointから取得する
                PeerIPAddr = ConvertIPAddrToUInt(PeerEndPoint.Address);

                // The distribution socket has to exist and own a local port before the connect
                // request, because that port number travels inside the request.
                DstrbSckt = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                DstrbSckt.Blocking = false;
                DstrbSckt.EnableBroadcast = true;
                // Sending one datagram from the still unbound socket makes the stack bind it to a
                // free local port, so LocalEndPoint is non-null on the next line.
                DstrbBindSocket();
                int dstrbMyPort = ((IPEndPoint)DstrbSckt.LocalEndPoint).Port;

                // Header keeps the header of the connect response that ConnectSub parsed last, so
                // the switch below reads that response's status.
                ConnectSub(dstrbMyPort, userName, password, out PeerPort, out DstrbPeerPort, timeout, cancelCheck);
                switch (Header.PktStatus)
                {
                    case EtherPacket.PKT_STS_UNSUPP:
                    case EtherPacket.PKT_STS_INVLD:
                        throw new UnitManageClientException(UnitManageClientError.INVALID_REQUEST,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(1));
                    case EtherPacket.CONNECT_STS_INVLD_USER:
                        throw new UnitManageClientException(UnitManageClientError.INVALID_USER,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(2));
                    case EtherPacket.CONNECT_STS_INVLD_PSWD:
                        throw new UnitManageClientException(UnitManageClientError.INVALID_PASSWORD,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(3));
                    case EtherPacket.CONNECT_STS_CNCT_OVER:
                        throw new UnitManageClientException(UnitManageClientError.CONNECT_OVER,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(4));
                    case EtherPacket.CONNECT_STS_CNCT_ALRDY:
                        throw new UnitManageClientException(UnitManageClientError.CONNECT_ALREADY,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(5));
                    case EtherPacket.PKT_STS_OK:
                        PeerEndPoint = new IPEndPoint(PeerEndPoint.Address, PeerPort); //受信した通信相手のIPアドレスと、割り当て済のポート番号、接続要求応答制御情報から受信したポート番号からエンドポイントを生成する
                        // Requests are still sent to the broadcast address, now on the negotiated
                        // port; RecvSub narrows what it takes by accepting only datagrams whose
                        // source equals PeerEndPoint, both address and port.
                        TxEndPoint = new IPEndPoint(IPAddress.Broadcast, PeerPort);
                        RxEndPoint = new IPEndPoint(IPAddress.Any, 0);
                        if (DstrbPeerPort != 0) //分配データ通信用ポート番号を分配する場合
                        {
                            DstrbPeerEndPoint = new IPEndPoint(PeerEndPoint.Address, DstrbPeerPort);
                            DstrbTxEndPoint = new IPEndPoint(IPAddress.Broadcast, DstrbPeerPort);
                            DstrbRxEndPoint = new IPEndPoint(IPAddress.Any, 0);
                        }
                        else
                        {
                            // A peer distribution port of 0 means there is no distribution
                            // channel; with the socket null, DstrbRecvPacket only waits for
                            // DstrbEndFlag and then throws CanceledException.
                            DisposeSocket(ref DstrbSckt);
                        }
                        break;
                    // Any status value not listed above is reported as a generic connection
                    // failure.
                    default:
                        throw new UnitManageClientException(UnitManageClientError.CONNECT_UNIT_ERROR,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(6));
                }
            }
            catch(Exception ex)
            {
                // On any failure both sockets are closed and set to null before rethrowing, and
                // keep-alive is not enabled because the last line is never reached.
                DisposeSocket(ref Sckt);
                DisposeSocket(ref DstrbSckt);
                throw ex;
            }
            
           
            // Enabling keep-alive also stamps LastRxTime, so the silence limit checked by
            // KeepAliveRoutine is counted from this moment.
            SetKeepAliveCall(true); //KeepAliveを許可する
        }

        /// <summary>
        ///  拡張ユニットに対して問い合わせを行い最初に見つかった拡張ユニットの情報を格納する
        /// </summary>
        /// <param name="myIPAddrList">自機のIPアドレス値のリスト</param>
        /// <param name="peerEndPoint">拡張ユニットの情報(検索できない場合はnull)</param>
        /// <param name="myIPAddr">応答元への返信に必要な自機のIPアドレス</param>
        /// <param name="timeout">タイムアウト値(ミリ秒)</param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <exception cref="UnitManageClientException">拡張ユニットが一つも見つからなかった場合、
        /// 二つ以上見つかった場合、問い合わせ要求の送信でエラーが発生した場合</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected void LookupUnit(uint[] myIPAddrList, out IPEndPoint peerEndPoint,
                out uint myIPAddr, int timeout, bool cancelCheck)
        {
            // Connect passes its own fields as these out arguments, so these writes land directly
            // in PeerEndPoint and MyIPAddr; that is why the throw paths set peerEndPoint back to
            // null.
            peerEndPoint = null;
            myIPAddr = 0;
            bool timeoutFlag = false;
            int unitFoundNum = 0;

            // The lookup request goes to the broadcast address on SvrPort, so any unit on the
            // segment can answer without its address being known.
            IPEndPoint sendEndPoint = new IPEndPoint(IPAddress.Broadcast, SvrPort);
            IPEndPoint receiveEndPoint = new IPEndPoint(IPAddress.Any, 0);
            bool recvFlag = true;

            int len = EtherPacket.MakeLookupRequest(TxPktBuf, 0);
            try
            {
                Sckt.SendTo(TxPktBuf, 0, len, SocketFlags.None, sendEndPoint);
            }
            catch (SocketException ex)
            {
                throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(7), ex);
            }
            // The timeout is measured from just after the send, and the loop keeps listening for
            // the whole period instead of stopping at the first answer, so that a second unit can
            // be detected.
            int beginTime = Environment.TickCount;

            while(true)
            {
                try
                {
                    len = Sckt.Available;
                }
                catch (SocketException ex)
                {
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                            ERR_COMM, LibErrorInfo.UNIQUE_CODE(8), ex);
                }
                // No datagram is queued, so the loop waits with Poll in slices obtained from
                // CalcRestTimeout with CANCEL_CHECK_INTERVAL, and the cancel flag is rechecked
                // between slices.
                if (len <= 0)
                {
                    // When cancelCheck is false the loop condition is always true, so the loop
                    // ends only on data or timeout; when cancelCheck is true it also ends once
                    // CancelFlag is set.
                    do
                    {
                        int restTimeout = CalcRestTimeout(timeout, beginTime, CANCEL_CHECK_INTERVAL);
                        if (restTimeout == 0)
                        {
                            timeoutFlag = true;
                            break;
                        }
                        try
                        {
                            // Poll takes microseconds, hence the millisecond slice is multiplied
                            // by 1000.
                            recvFlag = Sckt.Poll(restTimeout * 1000, SelectMode.SelectRead);
                        }
                        catch (SocketException ex)
                        {
                            throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                                    ERR_COMM, LibErrorInfo.UNIQUE_CODE(9), ex);
                        }
                        if (recvFlag)
                            break;
                    }
                    while(!cancelCheck || !CancelFlag);
                    
                    // Leaving the wait with neither data nor a timeout can only mean the cancel
                    // flag ended the loop.
                    if(!timeoutFlag && !recvFlag) 
                        throw CanceledExceptionObject;
                }
                else
                {
                    // When data is already queued the deadline is still checked, so datagrams
                    // arriving after the timeout are left unread and cannot extend the search.
                    if (CalcRestTimeout(timeout, beginTime) == 0)
                        timeoutFlag = true;

                    if(cancelCheck && CancelFlag)
                        throw CanceledExceptionObject;
                }
            
                if (timeoutFlag)
                    break;
                try
                {
                    EndPoint recvEndPoint = receiveEndPoint;
                    len = Sckt.ReceiveFrom(RxPktBuf, ref recvEndPoint);
                    receiveEndPoint = (IPEndPoint)recvEndPoint;
                }
                catch (SocketException ex)
                {
                    // A datagram longer than RxPktBuf raises MessageSize; it is skipped and the
                    // search goes on instead of failing.
                    if (ex.ErrorCode == (int)SocketError.MessageSize)
                    {
                        continue;
                    }
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(10), ex);
                }
                //受信端点IPアドレスの妥当性チェック
                if (receiveEndPoint.Address.AddressFamily != AddressFamily.InterNetwork)
                {
                    continue;
                }
                //受信パケット長チェック
                if ((len < EtherPacket.HDR_LEN) || (len > EtherPacket.MAX_PKT_LEN))
                {
                    continue;
                }
                //受信パケットヘッダをパースする
                EtherPacket.ParseHeader(RxPktBuf, len, Header);
                //マジックナンバーをチェックする
                if (Header.Magic != EtherPacket.MAGIC_VALUE)
                {
                    continue;
                }
                //受信パケットの宛先IPアドレスが、自機のIPアドレスであることをチェックする
                if (!IsMyIPAddr(Header.DstIPAddr, myIPAddrList))
                {
                    continue;
                }
                //受信パケット種別が問い合わせ応答であることをチェックする
                if (Header.PktType != EtherPacket.PKT_TYPE_LOOKUP_RSP)
                {
                    continue;
                }
                //拡張データ部のチェックは行わない
                if (unitFoundNum == 0)
                {
                    myIPAddr = Header.DstIPAddr; //通信応答元への返信に必要な自機のIPアドレスを保持する
                    peerEndPoint = new IPEndPoint(receiveEndPoint.Address, receiveEndPoint.Port);
                    unitFoundNum++;
                }
                else if ((myIPAddr != Header.DstIPAddr) || (!peerEndPoint.Equals(receiveEndPoint)))
                {
                    // A second answer is tolerated only when it comes from the same endpoint to
                    // the same local address, as a repeated datagram would; any other sender or
                    // local address means two units, and the lookup fails.
                    peerEndPoint = null;
                    throw new UnitManageClientException(UnitManageClientError.MANY_UNIT_FOUND,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(11));
                }
            }
            // This point is reached only after the full timeout; zero answers, for example when no
            // local IPv4 address matched any reply, end in UNIT_NOT_FOUND.
            if (unitFoundNum == 0)
            {
                peerEndPoint = null;
                throw new UnitManageClientException(UnitManageClientError.UNIT_NOT_FOUND,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(12));
            }
        }

        /// <summary>
        /// 自機のIPアドレスの一覧を作成します。
        /// </summary>
        /// <exception cref="UnitManageClientException">DNS(ローカルマシン)のアクセスに失敗した場合</exception>
        private uint[] MakeMyIPAddrList()
        {
            IPAddress[] ipAddrList;
            try
            {
                ipAddrList = Dns.GetHostAddresses(""); //引数にローカルコンピュータのホスト名を指定するとローカルコンピュータのIPアドレス一覧がわかる
            }
            catch (SocketException ex)
            {
                throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                    ERR_COMM, LibErrorInfo.UNIQUE_CODE(13), ex);
            }
            List<uint> myIPAddrList = new List<uint>();
            for (int i = 0; i < ipAddrList.Length; i++)
            {
                // Only IPv4 addresses are kept, because ConvertIPAddrToUInt packs exactly four
                // bytes and Header.DstIPAddr is compared as a 32-bit value.
                if (ipAddrList[i].AddressFamily != AddressFamily.InterNetwork)
                {
                    continue;
                }
                myIPAddrList.Add(ConvertIPAddrToUInt(ipAddrList[i]));
            }
            // The array may be empty when the host has no IPv4 address; IsMyIPAddr then matches
            // nothing and the lookup ends with UNIT_NOT_FOUND.
            return myIPAddrList.ToArray();
        }

        /// <summary>
        ///  IPAddress型のIPアドレスをuintに変換します
        /// </summary>
        /// <param name="ipAddr">IPAddress型のIPアドレス</param>
        /// <returns>uintのIPアドレス</returns>
        protected uint ConvertIPAddrToUInt(IPAddress ipAddr)
        {
            byte[] ipAddrBytes = ipAddr.GetAddressBytes();
            // The address bytes are in network order and are packed most significant first, so
            // bytes 1, 2, 3, 4 give 0x01020304; only the first four bytes are read, which matches
            // the IPv4 addresses this class passes in.
            uint ipAddrU32 = (uint)(((uint)ipAddrBytes[0] << 24) | ((uint)ipAddrBytes[1] << 16) | ((uint)ipAddrBytes[2] << 8) | ipAddrBytes[3]);
            return ipAddrU32;
        }

        /// <summary>
        /// ipAddrの値が、my_ipAddr_listに含まれているかを調べます。
        /// </summary>
        /// <param name="ipAddr">IPアドレス値</param>
        /// <param name="myIPAddrList">自機のIPアドレス値のリスト</param>
        private bool IsMyIPAddr(uint ipAddr, uint[] myIPAddrList)
        {
            // A linear scan; an empty list always gives false.
            foreach(uint myIPAddr in myIPAddrList)
            {
                if(ipAddr == myIPAddr)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 拡張ユニットと接続します。
        /// </summary>
        /// <param name="dstrbMyPort">Socketに割り当てられたポート番号</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="peerPort">確立したポート番号(out)</param>
        /// <param name="dstrbPeerPort">確立した分配ポート番号(out)</param>
        /// <param name="timeout">タイムアウト値(ミリ秒)</param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <exception cref="UnitManageClientException">送信、受信時にエラーが発生した場合,
        /// 切断応答を受信した場合</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected void ConnectSub(int dstrbMyPort, string userName, string password,
            out int peerPort, out int dstrbPeerPort, int timeout, bool cancelCheck)
        {
            // peerPort is cleared up front; dstrbPeerPort is written only when a connect response
            // parses, which is the one path that returns normally.
            peerPort = 0;
            // Like the lookup, the connect request is broadcast to SvrPort with PeerIPAddr inside
            // the packet, and it carries dstrbMyPort so the unit learns the local distribution
            // port.
            IPEndPoint sendEndPoint = new IPEndPoint(IPAddress.Broadcast, SvrPort);
            IPEndPoint receiveEndPoint = new IPEndPoint(IPAddress.Any, 0);
            bool recvFlag = true;
            // firstFlag skips the deadline check on the first pass, so a reply already queued when
            // the loop starts is read even if the timeout has nearly run out.
            bool firstFlag = true;
            int len = EtherPacket.MakeConnectRequest(TxPktBuf, PeerIPAddr, 0, (ushort)dstrbMyPort, userName, password);
            try
            {
                Sckt.SendTo(TxPktBuf, 0, len, SocketFlags.None, sendEndPoint);
            }
            catch(SocketException ex)
            {
                throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(14), ex);
            }
            int beginTime = Environment.TickCount;

            while (true)
            {
                try
                {
                    len = Sckt.Available;
                }
                catch (SocketException ex)
                {
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                            ERR_COMM, LibErrorInfo.UNIQUE_CODE(15), ex);
                }
                if (len <= 0)
                {
                    do
                    {
                        int restTimeout = CalcRestTimeout(timeout, beginTime, CANCEL_CHECK_INTERVAL);
                        if (restTimeout == 0)
                        {
                            // Here an expired wait is an error, unlike in LookupUnit, where the
                            // whole timeout is expected to pass.
                            throw new UnitManageClientException(UnitManageClientError.TIMEOUT,
                                    ERR_COMM, LibErrorInfo.UNIQUE_CODE(16));
                        }
                        try
                        {
                            recvFlag = Sckt.Poll(restTimeout * 1000, SelectMode.SelectRead);
                        }
                        catch (SocketException ex)
                        {
                            throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                                    ERR_COMM, LibErrorInfo.UNIQUE_CODE(17), ex);
                        }
                        if (recvFlag)
                            break;
                    }
                    while (!cancelCheck || !CancelFlag);
                    
                    // Leaving the poll loop without data means the cancel flag stopped it, because
                    // the timeout case has already thrown.
                    if (!recvFlag)
                        throw CanceledExceptionObject;

                }
                else if (!firstFlag)
                {
                    // On later passes with data queued, the deadline is still enforced, so a
                    // stream of unrelated datagrams cannot keep the loop running past the timeout.
                    if (CalcRestTimeout(timeout, beginTime) == 0)
                    {
                        throw new UnitManageClientException(UnitManageClientError.TIMEOUT,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(18));
                    }
                    if (cancelCheck && CancelFlag)
                    {
                        throw CanceledExceptionObject;
                    }
                }
                firstFlag = false;

                try
                {
                    EndPoint recvEndPoint = receiveEndPoint;
                    len = Sckt.ReceiveFrom(RxPktBuf, ref recvEndPoint);
                    receiveEndPoint = (IPEndPoint)recvEndPoint;
                }
                catch (SocketException ex)
                {
                    if (ex.ErrorCode == (int)SocketError.MessageSize)
                    {
                        continue;
                    }
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                            ERR_COMM, LibErrorInfo.UNIQUE_CODE(19));
                }
                //受信端点IPアドレスの妥当性チェック
                if (receiveEndPoint.Address.AddressFamily != AddressFamily.InterNetwork)
                {
                    continue;
                }
                // Only the address is compared, so a reply is accepted from any port of the unit
                // found by LookupUnit; the exact port filter starts in RecvSub once the port
                // negotiated here is known.
                if (!PeerEndPoint.Address.Equals(receiveEndPoint.Address))
                {
                    continue;
                }
                //受信パケット長チェック
                if ((len < EtherPacket.HDR_LEN) || (len > EtherPacket.MAX_PKT_LEN))
                {
                    continue;
                }
                //受信パケットヘッダをパースする
                EtherPacket.ParseHeader(RxPktBuf, len, Header);
                //マジックナンバーをチェックする
                if (Header.Magic != EtherPacket.MAGIC_VALUE)
                {
                    continue;
                }
                //受信パケットの宛先IPアドレスが、自機のIPアドレスであることをチェックする
                if (Header.DstIPAddr != MyIPAddr)
                {
                    // The destination must be the exact local address chosen during lookup, not
                    // just any local address as in LookupUnit.
                    continue;
                }
                if (Header.PktType == EtherPacket.PKT_TYPE_CONNECT_RSP)
                {
                    try
                    {
                        ushort rxPeerPort;
                        ushort rxDstrbPeerPort;
                        EtherPacket.ParseConnectResponse(RxPktBuf, len, out rxPeerPort, out rxDstrbPeerPort); //接続確立に成功した場合、受信パケットからポート番号分配用ポート番号を抽出し、保持する。
                        peerPort = rxPeerPort;
                        dstrbPeerPort = rxDstrbPeerPort;
                    }
                    catch (Exception)
                    {
                        // A connect response whose body fails to parse is ignored, and the wait
                        // continues until the timeout instead of failing the connection.
                        continue;
                    }
                    break;
                }
                else if (Header.PktType == EtherPacket.PKT_TYPE_DISCONNECT_RSP)
                {
                    // Marking the link disconnected makes later SendSub and RecvSub calls throw
                    // DISCONNECTED at once.
                    IsDisconnected = true;
                    throw new UnitManageClientException(UnitManageClientError.DISCONNECTED,
                            ERR_COMM, LibErrorInfo.UNIQUE_CODE(20));
                }
                else
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// ソケットを破棄します。
        /// </summary>
        protected void DisposeSocket(ref Socket sckt)
        {
            // A null reference does nothing, so repeated calls are harmless; errors from Close are
            // discarded, and the caller's variable is always set to null, which DstrbRecvPacket
            // uses to detect a missing distribution socket.
            if (sckt != null)
            {
                try
                {
                    sckt.Close();
                }
                catch (Exception)
                {

                }
                finally
                {
                    sckt = null;
                }
            }
        }

        /// <summary>
        /// パケットを送信します。
        /// </summary>
        /// <param name="buf">送信データを格納したバッファ</param>
        /// <param name="length">送信長</param>
        /// <param name="timeout">送信待ち時間(ミリ秒)</param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <exception cref="UnitManageClientException">この処理のデータ記録装置異常による失敗</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected void SendSub(byte[] buf, int length, int timeout, bool cancelCheck)
        {
            // Once IsDisconnected is set, every send fails immediately without touching the
            // socket.
            if(IsDisconnected)
            {
                throw new UnitManageClientException(UnitManageClientError.DISCONNECTED,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(21));
            }
            // A zero or negative length sends nothing and counts as success; SendPacket still
            // increments SeqNo afterwards.
            if (length <= 0)
            {
                return;
            }
            // The deadline covers all retries of this one datagram and is measured from here.
            int beginTime = Environment.TickCount;

            while(true)
            {
                try
                {
                    int len = Sckt.SendTo(buf, 0, length, SocketFlags.None, TxEndPoint);
                    // A positive byte count means the datagram was accepted; otherwise the loop
                    // waits for the socket to become writable and tries again.
                    if (len > 0)
                    {
                        return;
                    }
                }
                catch (SocketException ex)
                {
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                            ERR_COMM, LibErrorInfo.UNIQUE_CODE(22), ex);
                }

                while(true)
                {
                    // Each wait slice is bounded via CANCEL_CHECK_INTERVAL so the cancel check
                    // below runs between slices; once no time remains, the send fails with
                    // TIMEOUT.
                    int restTimeout = CalcRestTimeout(timeout, beginTime, CANCEL_CHECK_INTERVAL);
                    if (restTimeout == 0)
                    {
                        throw new UnitManageClientException(UnitManageClientError.TIMEOUT,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(23));
                    }
                    try
                    {
                        bool pollResult = Sckt.Poll(restTimeout * 1000, SelectMode.SelectWrite);
                        if (pollResult)
                        {
                            break;
                        }
                    }
                    catch (SocketException ex)
                    {
                        throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(24), ex);
                    }
                    if (cancelCheck && CancelFlag)
                    {
                        throw CanceledExceptionObject;
                    }

                }
            }
           
        }

        /// <summary>
        /// パケットを受信します。次のどれかに該当する受信パケットは読み捨てます。
        /// ・送信元が接続先の拡張ユニットと一致しない
        /// ・受信パケット長が不正
        /// ・マジックナンバーまたは宛先IPアドレスが一致しない
        /// </summary>
        /// <param name="buf">受信データを格納するバッファ</param>
        /// <param name="length">受信長(out)</param>
        /// <param name="timeout">受信待ち時間(ミリ秒)</param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <returns>受信データがある場合はtrue、ない場合はfalse。</returns>
        /// <exception cref="UnitManageClientException">この処理のデータ記録装置異常による失敗</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected bool RecvSub(byte[] buf, out int length, int timeout, bool cancelCheck)
        {
            // length stays 0 on the false return and on every exception.
            length = 0;
            if(IsDisconnected)
            {
                throw new UnitManageClientException(UnitManageClientError.DISCONNECTED,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(25));
            }
            int recvLen;
            bool pollResult;
            // As in ConnectSub, the first pass reads an already queued datagram without a deadline
            // check, so KeepAliveRoutine's call with a timeout of 0 can still pick up a waiting
            // packet.
            bool firstFlag = true;
            int beginTime = Environment.TickCount;

            while(true)
            {
                try
                {
                    recvLen = Sckt.Available;
                }
                catch (SocketException ex)
                {
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(26), ex);
                }
                if (recvLen <= 0)
                {
                    do
                    {
                        int restTimeout = CalcRestTimeout(timeout, beginTime, CANCEL_CHECK_INTERVAL);
                        // Running out of time here is not an error: the caller gets false and
                        // decides what to do, as RecvUserDefRspPkt does with its own timers.
                        if (restTimeout == 0)
                        {
                            return false;
                        }
                        try
                        {
                            pollResult = Sckt.Poll(restTimeout * 1000, SelectMode.SelectRead);
                            if (pollResult)
                            {
                                break;
                            }
                        }
                        catch (SocketException ex)
                        {
                            throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(27), ex);
                        }
                        
                    }
                    while(!cancelCheck || !CancelFlag);

                    // Without data after the loop, only the cancel flag can have ended it.
                    if (!pollResult)
                    {
                        throw CanceledExceptionObject;
                    }
                }
                else if(!firstFlag && ( CalcRestTimeout(timeout, beginTime) == 0))
                {
                    // Later passes fail with TIMEOUT instead of returning false, because datagrams
                    // kept arriving but none passed the filters before the deadline.
                    throw new UnitManageClientException(UnitManageClientError.TIMEOUT,
                            ERR_COMM, LibErrorInfo.UNIQUE_CODE(28));
                }
                firstFlag = false;
                try
                {
                    // RxEndPoint is reused as the ReceiveFrom argument and is overwritten with the
                    // sender of each datagram.
                    EndPoint recvEndPoint = RxEndPoint;
                    recvLen = Sckt.ReceiveFrom(buf, ref recvEndPoint);
                    RxEndPoint = (IPEndPoint)recvEndPoint;
                }
                catch (SocketException ex)
                {
                    if (ex.ErrorCode == (int)SocketError.MessageSize)
                    {
                        continue;
                    }
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(29));
                }
                //受信端点IPアドレスの妥当性チェック
                if (RxEndPoint.Address.AddressFamily != AddressFamily.InterNetwork)
                {
                    continue;
                }
                // IPEndPoint.Equals compares both address and port, so only datagrams from the
                // unit's negotiated session port are accepted.
                if(!PeerEndPoint.Equals(RxEndPoint))
                {
                    continue;
                }
                //受信パケット長チェック
                if ((recvLen < EtherPacket.HDR_LEN) || (recvLen > EtherPacket.MAX_PKT_LEN))
                {
                    continue;
                }
                //受信パケットヘッダをパースする
                EtherPacket.ParseHeader(buf, recvLen, Header);
                //マジックナンバーをチェックする
                if (Header.Magic != EtherPacket.MAGIC_VALUE)
                {
                    continue;
                }
                //受信パケットの宛先IPアドレスが、自機のIPアドレスであることをチェックする
                if (Header.DstIPAddr != MyIPAddr)
                {
                    continue;
                }
                break;
            }
            length = recvLen;
            // Each accepted packet refreshes LastRxTime, the value that KeepAliveRoutine and
            // CalcRxPktWaitTime measure silence against.
            LastRxTime = Environment.TickCount;
            return true;
        }

        /// <summary>
        /// パケットを送信します(シーケンス番号が上がる)。
        /// </summary>
        /// <param name="buf">送信データを格納したバッファ</param>
        /// <param name="len">送信長</param>
        /// <param name="timeout">送信待ち時間(ミリ秒)</param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <exception cref="UnitManageClientException">この処理のデータ記録装置異常による失敗</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected void SendPacket(byte[] buf, int len, int timeout, bool cancelCheck)
        {
            if (cancelCheck && CancelFlag)
            {
                throw CanceledExceptionObject;
            }
            SendSub(buf, len, timeout, cancelCheck);
            // SeqNo advances only after a successful send; packets are built with the current
            // SeqNo, so the number inside a sent packet equals SeqNo before this increment.
            SeqNo++;
        }

        /// <summary>
        /// パケットを再送信します(シーケンス番号が上がらない)。
        /// </summary>
        /// <param name="buf">送信データを格納したバッファ</param>
        /// <param name="len">送信長</param>
        /// <param name="timeout">送信待ち時間(ミリ秒)</param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <exception cref="UnitManageClientException">この処理のデータ記録装置異常による失敗</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected void ReSendPacket(byte[] buf, int len, int timeout, bool cancelCheck)
        {
            if(cancelCheck && CancelFlag)
            {
                throw CanceledExceptionObject;
            }
            // The buffer already holds the sequence number from the first send, so SeqNo is left
            // unchanged and the peer sees the same number again.
            SendSub(buf, len, timeout, cancelCheck);
        }
        
        /// <summary>
        /// パケットを受信します。切断応答を受信した場合は切断状態にします。
        /// </summary>
        /// <param name="timeout">受信待ち時間</param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <returns>受信データがある場合はtrue、ない場合はfalse</returns>
        /// <exception cref="UnitManageClientException">この処理のデータ記録装置異常による失敗</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected bool RecvPacket(int timeout, bool cancelCheck)
        {
            if (cancelCheck && CancelFlag)
            {
                throw CanceledExceptionObject;
            }
            // The packet lands in RxPktBuf and RxPktLen, which ParseUserDefResponse and the copy
            // in RecvUserDefResponse read afterwards.
            bool recvFlag = RecvSub(RxPktBuf, out RxPktLen, timeout, cancelCheck);
            // A disconnect response from the unit marks the link down and throws; this is also how
            // Disconnect learns that its request was answered.
            if(Header.PktType == EtherPacket.PKT_TYPE_DISCONNECT_RSP) //拡張ユニット側からのリクエストによる切断
            {
                IsDisconnected = true;
                throw new UnitManageClientException(UnitManageClientError.DISCONNECTED,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(30));
            }
            return recvFlag;
        }

        /// <summary>
        /// データ記録装置との接続を切断します。
        /// </summary>
        /// <param name="timeout">タイムアウト時間(ミリ秒)</param>
        public override void Disconnect(int timeout)
        {
            // If the link is already down, only the session socket is closed and no request is
            // sent.
            if(IsDisconnected)
            {
                DisposeSocket(ref Sckt);
                return;
            }
            //KeepAliveを禁止する
            SetKeepAliveCall(false);

            // Setting DstrbEndFlag makes the distribution send and receive loops throw
            // CanceledException at their next check, so a thread blocked in DstrbRecvPacket stops.
            DstrbEndFlag = true; 

            try
            {    
                TxPktLen = EtherPacket.MakeDisconnectRequest(TxPktBuf, PeerIPAddr, SeqNo);
                int beginTime = Environment.TickCount;
                // Cancel checks are off for the whole disconnect, so a pending user cancel does
                // not interrupt it.
                SendPacket(TxPktBuf, TxPktLen, timeout, false);

                while (true)
                {
                    // Each round listens for a window bounded by RETRY_INTERVAL inside the overall
                    // timeout, then resends the same request.
                    int rxPktTimeout = CalcRestTimeout(timeout, beginTime, RETRY_INTERVAL); //再送間隔(ms)以降経過したか
                    int rxTickCount = Environment.TickCount;
                    int ret;
                    bool result;
                    do 
                    {
                        // Every receive in the drain loop gets only what is left of the same
                        // window, measured from rxTickCount, so a burst of incoming packets cannot
                        // stretch the round.
                        ret = CalcRestTimeout(rxPktTimeout, rxTickCount);
                        result = RecvPacket(ret, false);
                    } while (result); //受信感知型なので受信データがあるだけ受信する
                    int restTimeout = CalcRestTimeout(timeout, beginTime); //タイムアウト(ms)以内か
                    if (restTimeout == 0)
                    {
                        throw new UnitManageClientException(UnitManageClientError.TIMEOUT,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(31));
                    }
                    // The resend keeps the original sequence number, so the unit sees the same
                    // disconnect request again.
                    ReSendPacket(TxPktBuf, TxPktLen, restTimeout, false);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Every outcome, including the DISCONNECTED exception thrown when the unit answers
                // and the TIMEOUT above, ends here without rethrowing, and the session socket is
                // closed; the distribution socket is left to DstrbDisconnect.
                DisposeSocket(ref Sckt);
            }
        }

        /// <summary>
        /// ユーザー定義要求送信パケットの送信を行います。
        /// </summary>
        /// <param name="buf">送信バイナリデータ</param>
        /// <param name="len">送信バイナリデータ長</param>
        /// <param name="timeout">
        /// 送信時のタイムアウト値(ミリ秒)。
        /// No Timeout時は0、タイムアウトしない時は-1を指定。
        /// #但し-1を指定した場合は送信のタイムアウト時間はないが、
        /// ・受信のタイムアウト時間 = 規格値(定数値)
        /// </param>>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <exception cref="UnitManageClientException">送信処理に失敗した場合</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインタフェースライブラリの中断</exception>
        protected void SendUserDefReqPkt(byte[] buf, int len, int timeout, bool cancelCheck)
        {
            // A negative or too large timeout is replaced by KEEP_ALIVE_TIMEOUT, so -1 becomes
            // KEEP_ALIVE_TIMEOUT and a send never waits longer than that.
            if (timeout < 0 || timeout > KEEP_ALIVE_TIMEOUT) //規格値
            {
                timeout = KEEP_ALIVE_TIMEOUT;
            }
            SendPacket(buf, len, timeout, cancelCheck);
        }
        
        /// <summary>
        /// ユーザー定義応答受信パケットの受信を行います。
        /// </summary>
        /// <param name="userDefRsp">ユーザー定義要求／応答情報保存領域</param>
        /// <param name="timeout">受信時のタイムアウト値(ミリ秒)</param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <exception cref="UnitManageClientException">拡張ユニットから対象外のリクエストかつ対象外のレスポンスが返却された場合</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected void RecvUserDefRspPkt(EtherPacket.UserDefData userDefRsp, int timeout, bool cancelCheck)
        {
            // Four timers drive the wait: the overall timeout from lastRxTime, which is set once
            // here and never moves; silence since the field LastRxTime; time since the last send
            // or resend in reTxTime; and time since the last NOP in nopTxTime. beginTime is reused
            // as the current time on each computation.
            int beginTime = Environment.TickCount;
            int rxPktWaitTime;
            int lastRxTime;
            lastRxTime = beginTime;
            // Resetting LastRxTime here starts the silence window fresh for every response wait.
            LastRxTime = beginTime;
            int reTxTime = beginTime;
            int nopTxTime = beginTime;
            int result = 0;
            // With every timer just started, the first wait is the smallest of timeout (or
            // KEEP_ALIVE_TIMEOUT when timeout is negative), KEEP_ALIVE_TIMEOUT, RETRY_INTERVAL and
            // KEEP_ALIVE_CYCLE.
            rxPktWaitTime = CalcRxPktWaitTime(timeout, beginTime, lastRxTime, LastRxTime, reTxTime, nopTxTime, out result);
            while (true)
            {
                // The wait given to RecvPacket is the time until the nearest deadline, so a false
                // result means one of the timers is now due.
                bool recvFlag = RecvPacket(rxPktWaitTime, cancelCheck);
                if (recvFlag)
                { 
                    // Packets of other types fall through to the timer check, and the wait
                    // continues.
                    if (Header.PktType == EtherPacket.PKT_TYPE_USERDEF_RSP)
                    {
                        // A user-defined response with a status other than OK ends the exchange
                        // with INVALID_REQUEST.
                        if (Header.PktStatus != EtherPacket.PKT_STS_OK)
                        {
                            throw new UnitManageClientException(UnitManageClientError.INVALID_REQUEST,
                                    ERR_COMM, LibErrorInfo.UNIQUE_CODE(32));
                        }
                        try
                        {
                            EtherPacket.ParseUserDefResponse(RxPktBuf, RxPktLen, userDefRsp);
                        }
                        catch(Exception)
                        {
                            throw new UnitManageClientException(UnitManageClientError.INVALID_RESPONSE,
                                    ERR_COMM, LibErrorInfo.UNIQUE_CODE(33));
                        }
                        // Responses carrying another ReqNo, such as replies to an earlier request,
                        // are dropped; ExecUserDefRequest increments ReqNo before each new request
                        // for this filter.
                        if (userDefRsp.ReqNo == ReqNo) //PCからのリクエストに対する応答のみ受ける。
                        {
                            // A response that repeats the sequence number of the one already
                            // taken, for example a second answer to a resent packet, is dropped.
                            if (userDefRsp.SeqNo != PrvRxSeqNo || !PrvRxSeqNoFlag)
                            {
                                PrvRxSeqNoFlag = true;
                                PrvRxSeqNo = userDefRsp.SeqNo;
                                return;
                            }
                        }
                    }
                }
                beginTime = Environment.TickCount;
                rxPktWaitTime = CalcRxPktWaitTime(timeout, beginTime, lastRxTime, LastRxTime, reTxTime, nopTxTime, out result);
                // The checks follow the priority order of CalcRxPktWaitTime: overall timeout
                // first, then keep-alive silence, then resend, then NOP.
                if(result == TMOUT_TYPE_RX)
                {
                    throw new UnitManageClientException(UnitManageClientError.TIMEOUT,
                            ERR_COMM, LibErrorInfo.UNIQUE_CODE(34));
                }   
                if(result == TMOUT_TYPE_KPALV)
                {
                    // If no accepted packet of any kind has arrived from the unit within
                    // KEEP_ALIVE_TIMEOUT, the link is marked down.
                    IsDisconnected = true;
                    throw new UnitManageClientException(UnitManageClientError.DISCONNECTED,
                            ERR_COMM, LibErrorInfo.UNIQUE_CODE(35));
                }
                
                if(result == TMOUT_TYPE_RETRY)
                {
                    // The resend gets as much time as remains before the nearest other deadline,
                    // computed with the retry timer treated as just restarted so the result is not
                    // 0.
                    beginTime = Environment.TickCount;
                    rxPktWaitTime = CalcRxPktWaitTime(timeout, beginTime, lastRxTime, LastRxTime, beginTime, nopTxTime, out result);
                    // TxPktBuf still holds the last request built, because NOP packets use
                    // TxNopBuf; this resends it with its original sequence number.
                    ReSendPacket(TxPktBuf, TxPktLen, rxPktWaitTime, cancelCheck);

                    beginTime = Environment.TickCount;
                    // reTxTime restarts after the resend, so the next retry comes RETRY_INTERVAL
                    // later.
                    reTxTime = beginTime;
                    rxPktWaitTime = CalcRxPktWaitTime(timeout, beginTime, lastRxTime, LastRxTime, reTxTime, nopTxTime, out result);
                }
                else if(result == TMOUT_TYPE_TXNOP)
                {
                    // A NOP goes out every KEEP_ALIVE_CYCLE while waiting, because
                    // KeepAliveRoutine is switched off during a user-defined exchange.
                    SendNopRequest();
                    beginTime = Environment.TickCount;
                    nopTxTime = beginTime;
                    rxPktWaitTime = CalcRxPktWaitTime(timeout, beginTime, lastRxTime, LastRxTime, reTxTime, nopTxTime, out result);
                }
            }
        }

        /// <summary>
        /// Returns the milliseconds until the nearest of four deadlines, or 0 with result naming
        /// the first one already due, in the order overall timeout, keep-alive, resend, NOP; result
        /// stays 0 when none is due. Example: with timeout 3000 started 1000 ms ago, the last send
        /// 4000 ms ago, and recent traffic and NOP, the overall timer leaves 2000 and the resend
        /// timer 1000, so 1000 is returned.
        /// </summary>
        protected int CalcRxPktWaitTime(int timeout, int nowTime, int beginTime, int rxTime, int reTxTime, int nopTxTime, out int result)
        {
            result = 0;
            uint time;
            int time1;
            if (timeout >= 0)
            {
                // TickCount differences are cast to uint so wraparound still gives the elapsed
                // time: a begin of int.MaxValue - 100 and a now of int.MinValue + 100 give 201.
                time = (uint)(nowTime - beginTime);
                if (time < timeout)
                {
                    time1 = timeout - (int)time;
                }
                else
                {
                    result = TMOUT_TYPE_RX;
                    return 0;
                }
            }
            else
            {
                // A negative timeout means no overall limit; the wait starts from
                // KEEP_ALIVE_TIMEOUT, and the other timers cut it down.
                time1 = KEEP_ALIVE_TIMEOUT;
            }

            time = (uint)(nowTime - LastRxTime);
            if (time < KEEP_ALIVE_TIMEOUT)
            {
                int time2 = KEEP_ALIVE_TIMEOUT - (int)time;
                if (time1 > time2)
                {
                    time1 = time2;
                }
            }
            else
            {
                result = TMOUT_TYPE_KPALV;
                return 0;
            }

            time = (uint)(nowTime - reTxTime);
            if (time < RETRY_INTERVAL)
            {
                int time2 = RETRY_INTERVAL - (int)time;
                if (time1 > time2)
                {
                    time1 = time2;
                }
            }
            else
            {
                result = TMOUT_TYPE_RETRY;
                return 0;
            }

            time = (uint)(nowTime - nopTxTime);
            if (time < KEEP_ALIVE_CYCLE)
            {
                int time2 = KEEP_ALIVE_CYCLE - (int)time;
                if (time1 > time2)
                {
                    time1 = time2;
                }
            }
            else
            {
                result = TMOUT_TYPE_TXNOP;
                return 0;
            }

            return time1;
        }

        /// <summary>
        /// ユーザー定義要求送信パケットの送信を行うヘルパー関数
        /// </summary>
        /// <param name="reqCode">要求コード</param>
        /// <param name="reqParm">要求パラメタ</param>
        /// <param name="reqParmLen">要求パラメタ長</param>
        /// <param name="isFirst">最初の要求パケットの場合=true、それ以外はfalse</param>
        /// <param name="isLast">最後の要求パケットの場合=true、それ以外はfalse</param>
        /// <param name="userDefRsp">ユーザー定義要求／応答情報保存領域</param>
        /// <param name="timeout">
        /// 送信時のタイムアウト値(ミリ秒)。
        /// No Timeout時は0、タイムアウトしない時は-1を指定。
        /// #但し-1を指定した場合は送信のタイムアウト時間はないが、
        /// ・受信のタイムアウト時間 = 規格値(定数値)
        /// </param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <exception cref="UnitManageClientException">受信処理に失敗した場合</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected void SendUserDefRequest(ushort reqCode, byte[] reqParm, int reqParmLen, bool isFirst, bool isLast,
            EtherPacket.UserDefData userDefRsp, int timeout, bool cancelCheck)
        {
            uint frgmNo;
            uint maxFrgmNo;
            bool isReqParmLast;
            byte flag = 0;
            // Only the first packet of a request restarts both parameter counters at 0; later
            // packets keep the values advanced by NEXT replies.
            if (isFirst)
            {
                ReqParmNo = 0;
                RspParmNo = 0;
                flag |= USER_FLAG_FIRST;
            }
            if (isLast)
            {
                // The same flag byte is placed on every fragment of this packet.
                flag |= USER_FLAG_LAST;
            }
            frgmNo = 0;
            // maxFrgmNo is the index of the last fragment: with a 1412-byte limit, 3000 bytes give
            // (3000 - 1) / 1412 = 2, so fragments 0, 1 and 2; a length of 0 still sends one empty
            // fragment.
            if (reqParmLen > 0) //分割数 = 要求ﾊﾟﾗﾒｰﾀ長 / ﾊﾟｹｯﾄﾃﾞｰﾀ最大長(端数切上)
            {
                maxFrgmNo = (uint)((reqParmLen - 1) / EtherPacket.USERDEF_MAX_PRMLEN);
            }
            else
            {
                maxFrgmNo = 0;
            }

            while (true)
            {
                // Only one fragment is sent per outer pass; which fragment comes next is decided
                // by the unit's FRGM reply, not by counting up locally.
                int ofst = EtherPacket.USERDEF_MAX_PRMLEN * (int)frgmNo; //要求ﾊﾟﾗﾒｰﾀの位置
                int len;
                // For 3000 bytes, fragment 1 starts at 1412 with 1588 bytes left, so 1412 are
                // sent; fragment 2 starts at 2824 with 176 left and is the last.
                if ((reqParmLen - ofst) <= EtherPacket.USERDEF_MAX_PRMLEN) //要求ﾊﾟﾗﾒｰﾀが作るパケット(ﾊﾟｹｯﾄﾃﾞｰﾀ最大長「1412」byte)以内の場合
                {
                    len = reqParmLen - ofst; //ﾊﾟﾗﾒｰﾀ長
                    isReqParmLast = true; //最後の分割パケット要求パラメタ
                }
                else//分割ﾊﾟｹｯﾄ
                {
                    len = EtherPacket.USERDEF_MAX_PRMLEN; //ﾊﾟﾗﾒｰﾀ長「1412」
                    isReqParmLast = false; //最後の分割パケットではない
                }
                TxPktLen = EtherPacket.MakeUserDefRequest(TxPktBuf, PeerIPAddr, SeqNo, ReqNo, ReqParmNo, reqParmLen,
                    frgmNo, USER_SUB_TYPE_NORMAL, (byte)flag, reqCode, reqParm, ofst, len); //ﾊﾟｹｯﾄ構築
                SendUserDefReqPkt(TxPktBuf, TxPktLen, timeout, cancelCheck); //送信

                while (true) //受信後処理
                {
                    // Each reply passes through RecvUserDefRspPkt, which also resends this packet
                    // and sends NOPs while it waits.
                    RecvUserDefRspPkt(userDefRsp, timeout, cancelCheck); //受信
                    // A normal response is accepted only after the last fragment; one arriving
                    // earlier ends the exchange with ABORTED_BY_PEER.
                    if (userDefRsp.SubType == USER_SUB_TYPE_NORMAL) //応答の場合
                    {
                        if (isReqParmLast) //最後の(分割)ﾊﾟｹｯﾄ要求ﾊﾟﾗﾒｰﾀの場合
                        {
                            return; //処理成功
                        }
                        else //違う場合
                        {
                            throw new UnitManageClientException(UnitManageClientError.ABORTED_BY_PEER,
                                    ERR_COMM, LibErrorInfo.UNIQUE_CODE(36)); //不正応答受信エラー
                        }
                    }
                    else if (userDefRsp.SubType == USER_SUB_TYPE_ABORT) //応答中止の場合
                    {
                        // An abort reply ends this method normally; UserDefRsp keeps the ABORT
                        // subtype, and the caller turns it into ABORTED_BY_PEER.
                        return; //SUCCESS(正常)が返る。
                    }
                    else if (userDefRsp.SubType == USER_SUB_TYPE_FRGM) //分割パケット要求の場合
                    {
                        // The unit names the fragment it wants, possibly one already sent; any
                        // index up to maxFrgmNo is sent by leaving to the outer loop.
                        frgmNo = userDefRsp.FrgmNo; //分割インデックスを格納
                        if (frgmNo <= maxFrgmNo) //分割インデックスの最大値以内の場合
                        {
                            break; //要求された分割インデックスのパケットを送信する
                        }
                        else //分割インデックスの最大値外の場合
                        {
                            throw new UnitManageClientException(UnitManageClientError.ABORTED_BY_PEER,
                                    ERR_COMM, LibErrorInfo.UNIQUE_CODE(37)); //不正応答受信エラー
                        }
                    }
                    else if (userDefRsp.SubType == USER_SUB_TYPE_NEXT) //次要求の場合
                    {
                        // NEXT asks for the following request packet, so it is valid only when
                        // this packet is not marked last and all its fragments have gone out.
                        if (!isLast) //最後の要求パケットではない場合
                        {
                            if (isReqParmLast) //最後の(分割)ﾊﾟｹｯﾄﾃﾞｰﾀ要求ﾊﾟﾗﾒｰﾀの場合
                            {
                                return;  //処理成功
                            }
                        }
                        throw new UnitManageClientException(UnitManageClientError.ABORTED_BY_PEER,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(38)); //不正応答受信エラー
                    }
                    else if (userDefRsp.SubType == USER_SUB_TYPE_WAIT) //処理待ちの場合
                    {
                        // A progress notice after the final fragment of the final packet returns
                        // with WAIT left in UserDefRsp for the caller to report; earlier progress
                        // notices are ignored.
                        if (isLast && isReqParmLast) //最後の要求パケットの最後の(分割)ﾊﾟｹｯﾄの場合
                        {
                            return; //進捗は応答受信側で通知する
                        }
                        continue;
                    }
                    else
                    {
                        // Unknown subtypes are skipped, and the wait goes on.
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// ユーザー定義応答受信パケットの受信を行うヘルパー関数
        /// 受信成功の場合、rspCode、rspParm、rspParmLen、isLast パラメータの値を設定します。
        /// </summary>
        /// <param name="userDefRsp">ユーザー定義要求／応答情報保存領域</param>
        /// <param name="needRecv">
        /// 受信伝文パケットストアの取得をしたパケットを取得するかどうかのフラグ
        /// （false=ﾊﾟｹｯﾄｽﾄｱから読み出したﾊﾟｹｯﾄ情報を(userDefRsp)に代入し、改めて受信は行わない。
        /// 　true=受信して(userDefRsp)に代入する。）
        /// </param>
        /// <param name="rspCode">応答コード(out)</param>
        /// <param name="rspParm">応答パラメタ(out)</param>
        /// <param name="rspParmLen">応答パラメタ長(out)</param>
        /// <param name="isLast">
        /// 最後の応答パケットの場合=true、それ以外はfalse
        /// </param>
        /// <param name="timeout">受信時のタイムアウト値(ミリ秒)</param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <exception cref="UnitManageClientException">受信処理に失敗した場合</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected void RecvUserDefResponse(EtherPacket.UserDefData userDefRsp, bool needRecv, out ushort rspCode,
            byte[] rspParm, out int rspParmLen, out bool isLast, int timeout, bool cancelCheck)
        {
            uint frgmNo = 0;
            int ofst = 0;
            int len = 0;
            rspCode = 0;
            rspParmLen = 0;
            isLast = true;
            
            // With needRecv false, the response already stored by SendUserDefRequest is used
            // first; if it is not a normal response there is nothing to copy, and the caller acts
            // on its subtype.
            if (!needRecv && (userDefRsp.SubType != USER_SUB_TYPE_NORMAL))
            {
                return; //前回受信済のパケットが応答ではない場合
            }

            while (true)
            {
                if (needRecv)
                {
                    RecvUserDefRspPkt(userDefRsp, timeout, cancelCheck); //受信
                }
                else
                {
                    // Only the first pass reuses the stored response; every later pass receives a
                    // new packet.
                    needRecv = true;
                }
                // The subtype is read from the UserDefRsp field, which is the same object every
                // caller in this class passes as userDefRsp.
                if (UserDefRsp.SubType == USER_SUB_TYPE_NORMAL) //応答の場合
                {
                    // Fragment 0 of a response carries the totals: overall length, response code,
                    // last flag and the parameter number needed to request further fragments.
                    if ((frgmNo == 0) && (userDefRsp.FrgmNo == 0)) //最初のﾊﾟｹｯﾄﾃﾞｰﾀ応答ﾊﾟﾗﾒｰﾀの場合
                    {
                        rspParmLen = userDefRsp.TtlParmLen;
                        rspCode = userDefRsp.Code;
                        if ((userDefRsp.Flag & USER_FLAG_LAST) != 0)
                        {
                            isLast = true; //最終分割受信応答
                        }
                        else
                        {
                            isLast = false; //後続の分割受信応答あり
                        }
                        RspParmNo = userDefRsp.ParmNo; //後続パケットを受信するための応答ﾊﾟﾗﾒｰﾀ№を保持する
                        ofst = 0;
                    }
                    // A fragment with any other index is not copied, and the request below asks
                    // again for the expected frgmNo.
                    if (frgmNo == userDefRsp.FrgmNo) //要求した受信パケットだった場合
                    {
                        if (ofst < rspParm.Length)
                        {
                            len = userDefRsp.ParmLen;
                            if (len > 0)
                            {
                                // Data past the end of rspParm is dropped: with a 1500-byte
                                // rspParm and a 2000-byte response split into 1412 + 588 bytes,
                                // the second fragment copies only 88 bytes.
                                if ((ofst + len) > rspParm.Length) //データ長の最大値を超えていた場合
                                {
                                    len = rspParm.Length - ofst; //最大値までを格納対象にする。
                                }
                                Array.Copy(RxPktBuf, userDefRsp.ParmOffs, rspParm, ofst, len);
                            }
                        }
                        // ofst advances by the full fragment length even when the copy was cut
                        // short, so the loop ends when the total is reached, and rspParmLen still
                        // reports the full total.
                        ofst += userDefRsp.ParmLen;
                        // A response with a total length of 0 ends after its first fragment,
                        // because 0 >= 0.
                        if (ofst >= rspParmLen)
                        {
                            return; //処理成功
                        }
                        frgmNo++;
                    }
                    //分割パケット要求パケットを構築
                    TxPktLen = EtherPacket.MakeUserDefRequest(TxPktBuf, PeerIPAddr, SeqNo, ReqNo,
                        RspParmNo, 0, frgmNo, USER_SUB_TYPE_FRGM, 0, 0, null, 0, 0);
                    // Whether or not the fragment matched, a FRGM request for frgmNo is sent;
                    // after fragment 0 of a 2000-byte response carrying 1412 bytes, it asks for
                    // fragment 1.
                    SendUserDefReqPkt(TxPktBuf, TxPktLen, timeout, cancelCheck); //分割パケット要求パケット送信
                }
                else if (UserDefRsp.SubType == USER_SUB_TYPE_ABORT) //応答中止の場合
                {
                    return; //SUCCESS(正常)が返る。
                }
                else if (UserDefRsp.SubType == USER_SUB_TYPE_WAIT) //処理待ちの場合
                {
                    // A progress notice before any data returns to the caller so it can raise the
                    // progress event; later notices and other subtypes just lead to another
                    // receive.
                    if(frgmNo == 0)//最初のﾊﾟｹｯﾄﾃﾞｰﾀ応答ﾊﾟﾗﾒｰﾀの場合
                    {
                        break; //進捗通知のため呼出し元に戻る
                    }
                }
            }
        }

        /// <summary>
        /// ユーザー定義要求を送信し、応答を受信します。
        /// </summary>
        /// <param name="reqCode">要求コード</param>
        /// <param name="reqParm">要求パラメタ</param>
        /// <param name="reqParmLen">要求パラメタ長</param>
        /// <param name="isLastReq">最後の要求パケットの場合=true、それ以外はfalse</param>
        /// <param name="rspCode">応答コード(out)</param>
        /// <param name="rspParm">応答パラメタ(out)</param>
        /// <param name="rspParmLen">応答パラメタ長(out)</param>
        /// <param name="isLastRsp">最後の応答パケットの場合=true、それ以外はfalse</param>
        /// <param name="timeout">
        /// 応答待ちのタイムアウト値(ミリ秒)。
        /// No Timeout時は0、タイムアウトしない時は-1を指定。
        /// #但し-1を指定した場合は送信のタイムアウト時間はないが、
        /// ・受信のタイムアウト時間 = 規格値(定数値)
        /// </param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <param name="sender">イベントの送信元のオブジェクト</param>
        /// <returns>応答情報があった場合=true、無かった場合=false</returns>
        /// <exception cref="UnitManageClientException">通信失敗した場合</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        public override bool ExecUserDefRequest(ushort reqCode, byte[] reqParm, int reqParmLen, bool isLastReq,
            out ushort rspCode, byte[] rspParm, out int rspParmLen, out bool isLastRsp, int timeout, bool cancelCheck,
            object sender)
        {
            rspCode = 0;
            rspParmLen = 0;
            isLastRsp = true;
            //KeepAliveを禁止する
            SetKeepAliveCall(false);
            // Keep-alive was turned off just above so that KeepAliveRoutine cannot read packets
            // meant for this exchange; the new ReqNo makes RecvUserDefRspPkt drop replies to older
            // requests.
            ReqNo++;
            try
            {
                // isFirst is true, so ReqParmNo and RspParmNo restart at 0 for this request.
                SendUserDefRequest(reqCode, reqParm, reqParmLen, true, isLastReq, UserDefRsp, timeout, cancelCheck); //ユーザー定義要求ﾊﾟｹｯﾄ送信
                // The first pass reuses the reply that ended SendUserDefRequest instead of
                // receiving again.
                bool needRecv = false;
                
                while (true)
                {
                    RecvUserDefResponse(UserDefRsp, needRecv, out rspCode, rspParm, out rspParmLen,
                        out isLastRsp, timeout, cancelCheck); //ユーザー定義応答ﾊﾟｹｯﾄ受信

                    if (UserDefRsp.SubType == USER_SUB_TYPE_NORMAL) //応答の場合
                    {
                        // Keep-alive is re-enabled only after the final response part; if more
                        // parts remain, it stays off until RecvNextUserDefResponse gets the last
                        // one.
                        if (isLastRsp) //最後のﾊﾟｹｯﾄﾃﾞｰﾀ応答ﾊﾟﾗﾒｰﾀ場合
                        {
                            SetKeepAliveCall(true); //KeepAliveを許可する。
                        }
                        else
                        {
                            // RspParmNo is advanced here so the next RecvNextUserDefResponse asks
                            // for the following response parameter.
                            RspParmNo++; //次の応答ﾊﾟﾗﾒｰﾀを受信するための次応答ﾊﾟﾗﾒｰﾀ№をセットする
                        }
                        return true; //成功
                    }
                    else if (UserDefRsp.SubType == USER_SUB_TYPE_NEXT) //次要求の場合
                    {
                        // NEXT means the unit wants the next request packet: false tells the
                        // caller to send it with SendNextUserDefRequest, and keep-alive stays off
                        // meanwhile.
                        ReqParmNo++; //次の要求ﾊﾟﾗﾒｰﾀを送信するための次要求ﾊﾟﾗﾒｰﾀ№をセットする
                        return false; //応答情報なし
                    }
                    else if (UserDefRsp.SubType == USER_SUB_TYPE_ABORT) //応答中止の場合
                    {
                        // An abort seen here, including one that made SendUserDefRequest return,
                        // is reported as ABORTED_BY_PEER.
                        throw new UnitManageClientException(UnitManageClientError.ABORTED_BY_PEER,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(39)); //不正応答受信エラー
                    }
                    else if (UserDefRsp.SubType == USER_SUB_TYPE_WAIT) //処理待ちの場合
                    {
                        // After the progress event, the loop receives again until a response, NEXT
                        // or abort arrives.
                        NotifyReqPrgrssChanged(sender, UserDefRsp.PrgrsCurVal, UserDefRsp.PrgrsTtlVal); //要求進捗イベントを発生させる
                    }
                    needRecv = true;
                }
            }
            catch (CanceledException ex)
            {
                try
                {
                    // On cancel, an abort request is sent with a short fixed timeout and cancel
                    // checks off; its own errors are discarded, so the caller still sees the
                    // cancellation.
                    AbortSendUserDefRequest(AFTER_CANCEL_TIMEOUT, false);
                }
                catch (Exception)
                {
                    // エラー情報は破棄しCanceledExceptionを発生させる。
                }
                SetKeepAliveCall(true);
                throw ex;
            }
            catch (Exception ex)
            {
                // Every failure path re-enables keep-alive before rethrowing.
                SetKeepAliveCall(true);
                throw ex;
            }
        }

        /// <summary>
        /// 直前に送信したリクエストの次の要求パケットを送信する。
        /// </summary>
        /// <param name="reqCode">要求コード</param>
        /// <param name="reqParm">要求パラメタ</param>
        /// <param name="reqParmLen">要求パラメタ長</param>
        /// <param name="isLastReq">最後の要求パケットの場合=true、それ以外はfalse</param>
        /// <param name="rspCode">応答コード(out)</param>
        /// <param name="rspParm">応答パラメタ(out)</param>
        /// <param name="rspParmLen">応答パラメタ長(out)</param>
        /// <param name="isLastRsp">最後の応答パケットの場合=true、それ以外はfalse</param>
        /// <param name="timeout">
        /// 応答待ちのタイムアウト値(ミリ秒)。
        /// No Timeout時は0、タイムアウトしない時は-1を指定。
        /// #但し-1を指定した場合は送信のタイムアウト時間はないが、
        /// ・受信のタイムアウト時間 = 規格値(定数値)
        /// </param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <param name="sender">イベントの送信元のオブジェクト</param>
        /// <returns>応答情報があった場合=true、無かった場合=false</returns>
        /// <exception cref="UnitManageClientException">通信失敗した場合</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        public override bool SendNextUserDefRequest(ushort reqCode, byte[] reqParm, int reqParmLen, bool isLastReq,
            out ushort rspCode, byte[] rspParm, out int rspParmLen, out bool isLastRsp, int timeout, bool cancelCheck,
            object sender)
        {
            rspCode = 0;
            rspParmLen = 0;
            isLastRsp = true;
            // Keep-alive is not turned off here; after ExecUserDefRequest or this method returned
            // false, it is still off.
            try
            {
                // isFirst is false, so ReqParmNo keeps the value advanced by the previous NEXT
                // reply and is sent in each fragment.
                SendUserDefRequest(reqCode, reqParm, reqParmLen, false, isLastReq, UserDefRsp, timeout, cancelCheck); //ﾊﾟｹｯﾄ構築～送信～受信(応答)～パース処理にかけるパケットを確認する。
                bool needRecv = false;
                while (true)
                {
                    RecvUserDefResponse(UserDefRsp, needRecv, out rspCode, rspParm, out rspParmLen,
                        out isLastRsp, timeout, cancelCheck);//解析を行う。(RecvUserDefResponse)
                    if (UserDefRsp.SubType == USER_SUB_TYPE_NORMAL) //応答の場合
                    {
                        if (isLastRsp) //最後のﾊﾟｹｯﾄﾃﾞｰﾀ応答ﾊﾟﾗﾒｰﾀの場合
                        {
                            SetKeepAliveCall(true); //KeepAliveを許可する。
                        }
                        else
                        {
                            RspParmNo++; //次の応答ﾊﾟﾗﾒｰﾀを受信するための次応答ﾊﾟﾗﾒｰﾀ№をセットする
                        }
                        return true; //成功
                    }
                    else if (UserDefRsp.SubType == USER_SUB_TYPE_NEXT) //次要求の場合
                    {
                        ReqParmNo++; //次の要求ﾊﾟﾗﾒｰﾀを送信するための次要求ﾊﾟﾗﾒｰﾀ№をセットする
                        return false; //応答情報なし
                    }
                    else if (UserDefRsp.SubType == USER_SUB_TYPE_ABORT) //応答中止の場合
                    {
                        throw new UnitManageClientException(UnitManageClientError.ABORTED_BY_PEER,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(40)); //不正応答受信エラー
                    }
                    else if (UserDefRsp.SubType == USER_SUB_TYPE_WAIT) //処理待ちの場合
                    {
                        NotifyReqPrgrssChanged(sender, UserDefRsp.PrgrsCurVal, UserDefRsp.PrgrsTtlVal); //要求進捗イベントを発生させる
                    }
                    needRecv = true; //Flag = true受信
                }
            }
            catch (CanceledException ex)
            {
                try
                {
                    // Cancel handling matches ExecUserDefRequest: send the abort, discard its
                    // errors, re-enable keep-alive and rethrow.
                    AbortSendUserDefRequest(AFTER_CANCEL_TIMEOUT, false);
                }
                catch (Exception)
                {
                    // エラー情報は破棄しCanceledExceptionを発生させる。
                }
                SetKeepAliveCall(true);
                throw ex;
            }
            catch (Exception ex)
            {
                SetKeepAliveCall(true);
                throw ex;
            }
        }

        /// <summary>
        /// 直前に送信したリクエストの次の応答パケットを受信する。
        /// </summary>
        /// <param name="rspCode">応答コード(out)</param>
        /// <param name="rspParm">応答パラメタ(out)</param>
        /// <param name="rspParmLen">応答パラメタ長(out)</param>
        /// <param name="isLastRsp">最後の応答パケットの場合=true、それ以外はfalse</param>
        /// <param name="timeout">
        /// 応答待ちのタイムアウト値(ミリ秒)。
        /// No Timeout時は0、タイムアウトしない時は-1を指定。
        /// #但し-1を指定した場合は送信のタイムアウト時間はないが、
        /// ・受信のタイムアウト時間 = 規格値(定数値)
        /// </param>
        /// <param name="cancelCheck">
        /// 処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <exception cref="UnitManageClientException">通信失敗した場合</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        public override void RecvNextUserDefResponse(out ushort rspCode, byte[] rspParm, out int rspParmLen,
            out bool isLastRsp, int timeout, bool cancelCheck)
        {
            rspCode = 0;
            rspParmLen = 0;
            isLastRsp = true;
            // The NEXT request carries no data, the current ReqNo and RspParmNo, which the call
            // that returned a non-final part has already advanced.
            TxPktLen = EtherPacket.MakeUserDefRequest(TxPktBuf, PeerIPAddr, SeqNo, ReqNo, RspParmNo,
                0, 0, USER_SUB_TYPE_NEXT, 0, 0, null, 0, 0); //次応答要求パケットを構築
            
            try
            {
                // SendPacket is called directly, so the timeout is not clamped as it is in
                // SendUserDefReqPkt.
                SendPacket(TxPktBuf, TxPktLen, timeout, cancelCheck); //次応答要求パケットを送信
                while (true)
                {
                    // Progress notices make RecvUserDefResponse return, and this loop simply calls
                    // it again without raising a progress event.
                    RecvUserDefResponse(UserDefRsp, true, out rspCode, rspParm, out rspParmLen,
                        out isLastRsp, timeout, cancelCheck); //分割応答受信後、解析を行う
                    if (UserDefRsp.SubType == USER_SUB_TYPE_NORMAL) //応答の場合
                    {
                        if (isLastRsp) //最後のﾊﾟｹｯﾄﾃﾞｰﾀ応答ﾊﾟﾗﾒｰﾀの場合
                        {
                            SetKeepAliveCall(true); //KeepAliveを許可する。
                        }
                        else
                        {
                            RspParmNo++; //次の応答ﾊﾟﾗﾒｰﾀを受信するための次応答ﾊﾟﾗﾒｰﾀ№をセットする
                        }
                        return;
                    }
                    else if (UserDefRsp.SubType == USER_SUB_TYPE_ABORT) //応答中止の場合
                    {
                        throw new UnitManageClientException(UnitManageClientError.ABORTED_BY_PEER,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(41)); //不正応答受信エラー
                    }
                }
            }
            catch (CanceledException ex)
            {
                try
                {
                    // On cancel, the abort for a response is sent with its errors discarded; then
                    // keep-alive is re-enabled and the cancellation rethrown.
                    AbortRecvUserDefResponse(AFTER_CANCEL_TIMEOUT, false);
                }
                catch (Exception)
                {
                    // エラー情報は破棄しCanceledExceptionを発生させる。
                }
                SetKeepAliveCall(true);
                throw ex;
            }
            catch (Exception ex)
            {
                SetKeepAliveCall(true);
                throw ex;
            }
        }

        /// <summary>
        /// ユーザー定義要求の送信を中断します。
        /// </summary>
        /// <param name="timeout">
        /// 中断要求送信及び中断応答完了の待ち時間(ミリ秒)
        /// </param>
        /// <param name="cancelCheck">
        /// 中断処理中キャンセルの状態をチェックする場合は true
        /// チェックしない場合は false
        /// </param>
        /// <exception cref="UnitManageClientException">データ記録装置異常に起因する処理の中止</exception>
        /// <exception cref="CanceledException">
        /// 当該メソッド呼出しで cancelCheck 引数に true を指定し、
        /// かつ実行中にキャンセルが指示された場合
        /// </exception>
        public override void AbortSendUserDefRequest(int timeout, bool cancelCheck)
        {
            // The abort request carries the current ReqNo and no parameter data.
            TxPktLen = EtherPacket.MakeUserDefRequest(TxPktBuf, PeerIPAddr, SeqNo, ReqNo, 0, 0, 0, USER_SUB_TYPE_ABORT, 0, 0, null, 0, 0); //中断要求ﾊﾟｹｯﾄを構築
            SendPacket(TxPktBuf, TxPktLen, timeout, cancelCheck); //送信
            // Replies with other subtypes for the same ReqNo are received and dropped until the
            // ABORT reply comes; each receive measures timeout from its own start, so the total
            // wait can exceed it.
            do
            {
                RecvUserDefRspPkt(UserDefRsp, timeout, cancelCheck); //中断応答を受信するまで受信する
            } while (UserDefRsp.SubType != USER_SUB_TYPE_ABORT); //中断応答受信後処理を抜ける
        }

        /// <summary>
        /// ユーザー定義応答の受信を中断します。
        /// </summary>
        /// <param name="timeout">送信・受信タイムアウト値（ミリ秒）</param>
        /// <param name="cancelCheck">処理中キャンセルの状態チェックフラグ true=チェックあり false=なし</param>
        /// <exception cref="UnitManageClientException">データ記録装置異常に起因する処理の中止</exception>
        /// <exception cref="CanceledException">
        /// 当該メソッド呼出しで cancelCheck 引数に true を指定し、
        /// かつ実行中にキャンセルが指示された場合
        /// </exception>
        public override void AbortRecvUserDefResponse(int timeout, bool cancelCheck)
        {
            // The packet is the same one AbortSendUserDefRequest sends, and the wait for the ABORT
            // reply works the same way.
            TxPktLen = EtherPacket.MakeUserDefRequest(TxPktBuf, PeerIPAddr, SeqNo, ReqNo, 0, 0, 0, USER_SUB_TYPE_ABORT, 0, 0, null, 0, 0); //中断要求ﾊﾟｹｯﾄを構築
            SendPacket(TxPktBuf, TxPktLen, timeout, cancelCheck); //送信
            do
            {
                RecvUserDefRspPkt(UserDefRsp, timeout, cancelCheck); //中断応答を受信するまで受信する
            } while (UserDefRsp.SubType != USER_SUB_TYPE_ABORT); //中断応答受信後処理を抜ける
        }

        /// <summary>
        /// キャンセルフラグに値をセットします。
        /// </summary>
        /// <param name="status">キャンセルステータス</param>
        public override void SetCancelStatus(bool status)
        {
            // CancelFlag is read by the session send and receive loops only when their cancelCheck
            // argument is true; the distribution loops use DstrbEndFlag instead.
            CancelFlag = status;
        }

        /// <summary>
        /// パラメタバッファサイズを取得します。
        /// </summary>
        /// <returns>パラメタバッファサイズ</returns>
        public override int GetParmBufSize()
        {
            // This is the per-fragment limit that SendUserDefRequest uses to split request
            // parameters.
            return EtherPacket.USERDEF_MAX_PRMLEN;
        }

        /// <summary>
        /// KeepAlive呼出状態フラグを設定する
        /// </summary>
        /// <param name="flag">KeepAlive呼出状態フラグ true：呼出される false：呼出されない</param>
        protected void SetKeepAliveCall(bool flag)
        {
            // The lock pairs with the one in KeepAliveRoutine, so disabling waits for a keep-alive
            // round already running to finish before a user-defined exchange uses the socket.
            lock (KpAlvMtx)
            {
                KpAlvFlag = flag;
                if (flag)
                {
                    LastRxTime = Environment.TickCount; //Keep Alive許可時に最後受信処理時間setする
                }
            }
        }

        /// <summary>
        /// NOPパケットを送信する
        /// </summary>
        protected void SendNopRequest()
        {
            // NOPs use their own buffer, so TxPktBuf keeps the last request for the resend in
            // RecvUserDefRspPkt.
            int len = EtherPacket.MakeNopRequest(TxNopBuf, PeerIPAddr, 0); //NOPパケット構築
            try
            {
                // SendPacket raises SeqNo, and the decrement undoes it so NOPs do not use up
                // request sequence numbers; if the send throws, SeqNo was never raised and nothing
                // is undone.
                SendPacket(TxNopBuf, len, 0, false); //構築データ送信
                SeqNo--; //NOP送信後、シーケンス番号をもとに戻す。
            }
            catch(Exception)
            {
                // エラー情報破棄
            }
        }
        /// <summary>
        /// KeepAlive送受信を行う。
        /// 接続中の一定時間毎に呼び出されます。
        /// ・本メソッドは定期的に呼出される事以外呼び出される事はありません。
        /// ・切断処理はメソッドはありません。
        /// 　拡張ユニット装置制御における切断要求の送信は
        /// 　Disconnect()メソッドのみとします。
        /// </summary>
        public override void KeepAliveRoutine()
        {
            bool recvFlag;
            // Everything runs under KpAlvMtx, so a round cannot overlap SetKeepAliveCall; while a
            // user-defined exchange has keep-alive off, each call returns at once.
            lock (KpAlvMtx)
            {
                if (IsDisconnected)
                {
                    return;
                }
                if (!KpAlvFlag)
                {
                    return;
                }
                SendNopRequest(); //NOPパケットを送信する。
                try
                {
                    // With a timeout of 0, RecvSub can still read a packet that is already queued,
                    // because its first pass skips the deadline check; any accepted packet
                    // refreshes LastRxTime.
                    recvFlag = RecvPacket(0, false); //受信
                }
                catch (Exception)
                {
                    recvFlag = false; //エラー情報は破棄しKeep Alive要求を継続して行う。
                }
                if (!recvFlag)//受信データがない場合
                {
                    // The link is marked down only when nothing was received and
                    // KEEP_ALIVE_TIMEOUT has passed since LastRxTime; a disconnect response thrown
                    // by RecvPacket has already set the flag, which the first test checks.
                    if (!IsDisconnected && CalcRestTimeout(KEEP_ALIVE_TIMEOUT, LastRxTime) == 0)
                    {
                        IsDisconnected = true; //10秒以上受信データなしの場合
                    }
                }
            }
        }

        /// <summary>
        /// 分配用UDPソケットに割り当てられていないポート番号を割り当てる
        /// 分配先IPアドレスは、UDP ブロードキャスト・アドレス
        /// 分配先ポート番号は、拡張ユニットが接続した割当て専用UDPポート番号
        /// </summary>
        /// <exception cref="UnitManageClientException">Socketの送信に失敗した場合</exception>
        protected void DstrbBindSocket()
        {
            IPEndPoint sendEndPoint = new IPEndPoint(IPAddress.Broadcast, SvrPort);
            // Sending any datagram from an unbound UDP socket binds it to a free local port, and a
            // NOP to SvrPort on the broadcast address serves for this; ConnectSub rebuilds
            // TxPktBuf afterwards.
            int len = EtherPacket.MakeNopRequest(TxPktBuf, EtherPacket.BROADCAST_IP_ADDR, 0);
            try
            {
                DstrbSckt.SendTo(TxPktBuf, 0, len, SocketFlags.None, sendEndPoint);
            }
            catch (SocketException ex)
            {
                throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                    ERR_COMM, LibErrorInfo.UNIQUE_CODE(42), ex);
            }
        }

        /// <summary>
        /// 分配用UDPソケットを介してパケットの送信を行います。
        /// </summary>
        /// <param name="buf">送信データバッファ</param>
        /// <param name="length">データ長</param>
        /// <param name="timeout">タイムアウト時間(ミリ秒)</param>
        /// <exception cref="UnitManageClientException">この処理のデータ記録装置異常による失敗</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected void DstrbSendSub(byte[] buf, int length, int timeout)
        {
            if (IsDisconnected)
            {
                throw new UnitManageClientException(UnitManageClientError.DISCONNECTED,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(43));
            }
            if (length <= 0)
            {
                return;
            }
            int beginTime = Environment.TickCount;

            while (true)
            {
                // DstrbEndFlag is checked before every attempt and every wait, so Disconnect or
                // DstrbEndReceive stop a send in progress with CanceledException; CancelFlag plays
                // no part here.
                if (DstrbEndFlag)
                {
                    throw CanceledExceptionObject;
                }
                try
                {
                    // Replies go to the broadcast address on the unit's distribution port.
                    int len = DstrbSckt.SendTo(buf, 0, length, SocketFlags.None, DstrbTxEndPoint);
                    if (len > 0)
                    {
                        break;
                    }
                }
                catch (SocketException ex)
                {
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                            ERR_COMM, LibErrorInfo.UNIQUE_CODE(44), ex);
                }

                while (true)
                {
                    if (DstrbEndFlag)
                    {
                        throw CanceledExceptionObject;
                    }
                    // The loop waits for writability in slices bounded via
                    // DSTRB_END_CHECK_INTERVAL, so the end flag is seen between slices.
                    int restTimeout = CalcRestTimeout(timeout, beginTime, DSTRB_END_CHECK_INTERVAL);
                    if (restTimeout == 0)
                    {
                        throw new UnitManageClientException(UnitManageClientError.TIMEOUT,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(45));
                    }
                    try
                    {
                        bool pollResult = DstrbSckt.Poll(restTimeout * 1000, SelectMode.SelectWrite);
                        if (pollResult)
                        {
                            break;
                        }
                    }
                    catch (SocketException ex)
                    {
                        throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                                ERR_COMM, LibErrorInfo.UNIQUE_CODE(46), ex);
                    }
                }
            }
        }

        /// <summary>
        /// 分配用UDPソケットを介してパケットの受信を行います。
        /// 受信データがない場合はタイムアウトを発生させます。
        /// </summary>
        /// <param name="buf">受信データバッファ</param>
        /// <param name="length">データ長(out)</param>
        /// <param name="timeout">タイムアウト時間(ミリ秒)</param>
        /// <exception cref="UnitManageClientException">この処理のデータ記録装置異常による失敗</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected void DstrbRecvSub(byte[] buf, out int length, int timeout)
        {
            length = 0;
            if (IsDisconnected)
            {
                throw new UnitManageClientException(UnitManageClientError.DISCONNECTED,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(47));
            }
            int recvLen;
            bool pollResult;
            bool firstFlag = true;
            int beginTime = Environment.TickCount;

            while (true)
            {
                try
                {
                    recvLen = DstrbSckt.Available;
                }
                catch (SocketException ex)
                {
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(48), ex);
                }
                if (recvLen <= 0)
                {
                    while (true)
                    {
                        // Between poll slices, the end flag and the disconnected state are
                        // rechecked, so the receive thread stops soon after Disconnect,
                        // DstrbEndReceive or a keep-alive timeout.
                        if (DstrbEndFlag)
                        {
                            throw CanceledExceptionObject;
                        }
                        if (IsDisconnected)
                        {
                            throw new UnitManageClientException(UnitManageClientError.DISCONNECTED,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(49));
                        }
                        int restTimeout = CalcRestTimeout(timeout, beginTime, DSTRB_END_CHECK_INTERVAL);
                        if (restTimeout == 0)
                        {
                            throw new UnitManageClientException(UnitManageClientError.TIMEOUT,
                                    ERR_COMM, LibErrorInfo.UNIQUE_CODE(50));
                        }
                        try
                        {
                            pollResult = DstrbSckt.Poll(restTimeout * 1000, SelectMode.SelectRead);
                            if (pollResult)
                            {
                                break;
                            }
                        }
                        catch (SocketException ex)
                        {
                            throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                                    ERR_COMM, LibErrorInfo.UNIQUE_CODE(51), ex);
                        }
                    }
                }
                else if (!firstFlag && (CalcRestTimeout(timeout, beginTime) == 0))
                {
                    throw new UnitManageClientException(UnitManageClientError.TIMEOUT,
                            ERR_COMM, LibErrorInfo.UNIQUE_CODE(52));
                }
                firstFlag = false;
                // Both flags are rechecked before reading, because either may have changed while
                // Poll was waiting.
                if (DstrbEndFlag)
                {
                    throw CanceledExceptionObject;
                }
                if (IsDisconnected)
                {
                    throw new UnitManageClientException(UnitManageClientError.DISCONNECTED,
                            ERR_COMM, LibErrorInfo.UNIQUE_CODE(53));
                }
                try
                {
                    EndPoint recvEndPoint = DstrbRxEndPoint;
                    recvLen = DstrbSckt.ReceiveFrom(buf, ref recvEndPoint);
                    DstrbRxEndPoint = (IPEndPoint)recvEndPoint;
                }
                catch (SocketException ex)
                {
                    if (ex.ErrorCode == (int)SocketError.MessageSize)
                    {
                        continue;
                    }
                    throw new UnitManageClientException(UnitManageClientError.IO_ERROR,
                        ERR_COMM, LibErrorInfo.UNIQUE_CODE(54));
                }
                //受信端点IPアドレスの妥当性チェック
                if (DstrbRxEndPoint.Address.AddressFamily != AddressFamily.InterNetwork)
                {
                    continue;
                }
                // Only datagrams from the unit's address and negotiated distribution port are
                // accepted.
                if (!DstrbPeerEndPoint.Equals(DstrbRxEndPoint))
                {
                    continue;
                }
                //受信パケット長チェック
                if ((recvLen < EtherPacket.HDR_LEN) || (recvLen > EtherPacket.MAX_PKT_LEN))
                {
                    continue;
                }
                //受信パケットヘッダをパースする
                EtherPacket.ParseDstrbHeader(buf, recvLen, DstrbHeader);
                //マジックナンバーをチェックする
                if (DstrbHeader.Magic != EtherPacket.DSTRB_MAGIC_VALUE)
                {
                    // Distribution packets must carry DSTRB_MAGIC_VALUE, not the session
                    // MAGIC_VALUE.
                    continue;
                }
                //受信パケットの宛先IPアドレスが、自機のIPアドレスであることをチェックする
                if (DstrbHeader.DstIPAddr != MyIPAddr)
                {
                    continue;
                }
                break;
            }
            length = recvLen;
        }

        /// <summary>
        /// 分配用UDPソケットを介してパケットを送信します(シーケンス番号が上がる)。
        /// </summary>
        /// <param name="buf">送信データを格納したバッファ</param>
        /// <param name="len">送信長</param>
        /// <param name="timeout">送信待ち時間(ミリ秒)</param>
        /// <exception cref="UnitManageClientException">この処理のデータ記録装置異常による失敗</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        protected void DstrbSendPacket(byte[] buf, int len, int timeout)
        {
            DstrbSendSub(buf, len, timeout);
            // DstrbSeqNo advances after each send, including replies resent by DstrbRecvPacketSub,
            // whose buffer still holds the number it was built with.
            DstrbSeqNo++;
        }
       

        /// <summary>
        /// 分配用UDPソケットを介してパケットの受信を行う。
        /// </summary>
        /// <exception cref="UnitManageClientException">この処理のデータ記録装置異常による失敗</exception>
        /// <exception cref="CanceledException">キャンセルによるユーザーインターフェイスライブラリの中断</exception>
        /// <param name="timeout">受信待ち時間(ミリ秒)</param>
        protected void DstrbRecvPacketSub(int timeout)
        {
            while (true)
            { 
                DstrbRecvSub(DstrbRxBuf, out DstrbRxPktLen, timeout);
                if (DstrbHeader.PktType == EtherPacket.DSTRB_PKT_TYPE_DISCNCT) //拡張ユニット側からのリクエストによる切断
                {
                    IsDisconnected = true;
                    throw new UnitManageClientException(UnitManageClientError.DISCONNECTED,
                            ERR_COMM, LibErrorInfo.UNIQUE_CODE(55));
                }
                // A sequence number different from the last one answered marks a new packet, which
                // goes to the caller; the same number is a repeat, answered again with the stored
                // reply in DstrbTxBuf and not processed twice.
                if (DstrbHeader.SeqNo != DstrbRxSeqNo)
                {
                    break;
                }
                // Before any reply has been built, DstrbTxPktLen is 0, so a first packet whose
                // SeqNo equals the initial DstrbRxSeqNo of 0 is still passed on.
                if (DstrbTxPktLen == 0) //PCは受信応答できない
                {
                    break;
                }
                DstrbSendPacket(DstrbTxBuf, DstrbTxPktLen, timeout); //PCは受信応答できる
            }
            return;
        }

        /// <summary>
        /// 分配データ受信パケットの解析(分配データ)処理を実施する。
        /// </summary>
        /// <param name="timeout">受信待ち時間</param>
        /// <returns>分配データ</returns>
        protected DistributeData DstrbProcDstrbDataReq(int timeout)
        {
            try
            {
                EtherPacket.ParseDstrbDataRequest(DstrbRxBuf, DstrbRxPktLen, DstrbDataReq); //受信パケットのパースを行う。失敗した場合、nullを戻す。
            }
            catch (Exception)
            {
                // Unparsable packets get no reply, and the caller waits for the next one.
                return null;
            }
            if (DstrbDataReq.FrgmNo == 0) //先頭の分割パケットの場合、受信情報を初期化する。
            {
                // Fragment 0 always opens a new block and drops any partly received one; a total
                // length outside 0 to int.MaxValue is rejected.
                long ttlLen = (long)DstrbDataReq.TtlLen;
                if ((ttlLen < 0) || (ttlLen > int.MaxValue))
                {
                    return null;
                }
                DstrbReqNo = DstrbHeader.ReqNo;
                DstrbDataLen = (int)ttlLen;
                DstrbFrgmNo = 0;
                if (DstrbDataLen > 0)
                {
                    // With 1428 bytes per fragment, a 3000-byte block gives (3000 - 1) / 1428 = 2,
                    // so fragments 0 to 2; a block of 0 bytes has only fragment 0.
                    DstrbMaxFrgmNo = (uint)((DstrbDataLen - 1) / DSTRB_DATA_SIZE);
                }
                else
                {
                    DstrbMaxFrgmNo = 0;
                }

                // The buffer starts at one fragment's size, or smaller for a short block, and
                // grows as fragments arrive, so a large declared total is not allocated up front.
                DstrbDataBuf = new byte[Math.Min(DstrbDataLen, DSTRB_DATA_SIZE)]; //受信したデータ量に応じて拡張する
            }
            else
            {
                // A later fragment from another block is answered with a response naming that
                // ReqNo and fragment number 0, then discarded; the block in progress is kept.
                if (DstrbHeader.ReqNo != DstrbReqNo) //ブロック番号が異なる場合、以下の処理を実施する。
                {
                    //アボート応答パケットを構築
                    DstrbTxPktLen = EtherPacket.MakeDstrbDataResponse(DstrbTxBuf, PeerIPAddr, DstrbSeqNo,
                                                                      DstrbHeader.ReqNo, 0);
                    // Storing the SeqNo lets DstrbRecvPacketSub answer repeats of this packet with
                    // the same reply.
                    DstrbRxSeqNo = DstrbHeader.SeqNo; //返信すべきパケットのｼｰｹﾝｽ番号を保持
                    DstrbSendPacket(DstrbTxBuf, DstrbTxPktLen, timeout); //アボート応答パケットを送信する
                    return null;
                }
                else if (DstrbDataReq.FrgmNo != DstrbFrgmNo) //分割ﾊﾟｹｯﾄ番号が異なっていた場合
                {
                    // A fragment other than the expected one is not stored; the reply carries
                    // DstrbFrgmNo, the index still expected next.
                    DstrbTxPktLen = EtherPacket.MakeDstrbDataResponse(DstrbTxBuf, PeerIPAddr, DstrbSeqNo, DstrbReqNo, DstrbFrgmNo);
                    //分配データ応答パケットを構築
                    DstrbRxSeqNo = DstrbHeader.SeqNo; //返信すべきパケットのｼｰｹﾝｽ番号を保持
                    DstrbSendPacket(DstrbTxBuf, DstrbTxPktLen, timeout); //分配データ応答パケットを送信する
                    return null;
                }
            }
            // No block is open, either because fragment 0 never arrived or because the block was
            // already completed and handed over, so the fragment is dropped without reply.
            if (DstrbDataBuf == null)
            {
                return null;
            }
            if (DstrbDataReq.DataLen > 0) //分配データが１byteでも含まれていれば、分配データ格納バッファに格納する。
            {
                // Fragment n is placed at n * 1428 in the block; long arithmetic keeps the offset
                // and end from overflowing before the bounds checks.
                long dstOfst = (long)DSTRB_DATA_SIZE * DstrbFrgmNo;
                long dataEnd = dstOfst + DstrbDataReq.DataLen;
                // The fragment is rejected unless its data lies inside the received datagram and
                // ends within the declared total length.
                if (((long)DstrbDataReq.DataOffs < 0) ||
                    ((long)DstrbDataReq.DataOffs + DstrbDataReq.DataLen > DstrbRxPktLen) ||
                    (dataEnd > DstrbDataLen))
                {
                    return null;
                }
                if (dataEnd > DstrbDataBuf.Length)
                {
                    // The buffer doubles up to the total but never grows to less than what is
                    // needed: for a 3000-byte block it goes from 1428 to 2856 for fragment 1, then
                    // to 3000 for fragment 2.
                    long newLen = Math.Max(dataEnd, Math.Min((long)DstrbDataBuf.Length * 2, (long)DstrbDataLen));
                    Array.Resize(ref DstrbDataBuf, (int)newLen);
                }
                //分配データ格納バッファ
                Array.Copy(DstrbRxBuf, DstrbDataReq.DataOffs, DstrbDataBuf, dstOfst, DstrbDataReq.DataLen);
            }
            // The counter moves on even for a fragment without data, and the reply then carries
            // the next expected fragment number.
            DstrbFrgmNo++; //分割ﾊﾟｹｯﾄ番号を進める。（受信後）
            //分配データ応答パケットを構築
            DstrbTxPktLen = EtherPacket.MakeDstrbDataResponse(DstrbTxBuf, PeerIPAddr, DstrbSeqNo, DstrbReqNo, DstrbFrgmNo);
            DstrbRxSeqNo = DstrbHeader.SeqNo; //返信すべきパケットのｼｰｹﾝｽ番号を保持
            DstrbSendPacket(DstrbTxBuf, DstrbTxPktLen, timeout); //分配データ応答パケットを送信する
            // After the last fragment (fragment 2 for a 3000-byte block), the buffer is trimmed to
            // the exact total and handed to a new DistributeData.
            if (DstrbFrgmNo > DstrbMaxFrgmNo) //最後の分配データの場合、分配データをハンドラに戻す。
            {
                if (DstrbDataBuf.Length != DstrbDataLen)
                {
                    Array.Resize(ref DstrbDataBuf, DstrbDataLen);
                }
                DistributeData ret = new DistributeData(DstrbDataBuf); //分配データ格納先バッファから、分配データインスタンスを生成
                // Clearing the buffer closes the block, so repeated fragments of it are dropped at
                // the null check above.
                DstrbDataBuf = null;
                return ret;
            }
            return null;
        }

        
        /// <summary>
        /// データブロック受信パケットのパースを行い、分配データ転送(データブロック受信状態取得)応答を構築し、送信を行う。
        /// </summary>
        /// <param name="timeout">受信待ち時間</param>
        /// <returns>
        /// 分配データ(パース失敗時はnull)
        /// </returns>
        protected DistributeData DstrbProcUnitStsReq(int timeout)
        {
            ushort rx;
            int percentage;
            try
            {
                // rx and percentage are taken from the packet as parsed and passed unchanged to
                // DistributeData.
                EtherPacket.ParseUnitStsRequest(DstrbRxBuf, DstrbRxPktLen, out rx, out percentage); //受信パケットをパースして
            }
            catch (Exception)
            {
                return null;
            }
            //データブロック受信状態応答パケットを構築して
            DstrbTxPktLen = EtherPacket.MakeUnitStsResponse(DstrbTxBuf, PeerIPAddr, DstrbSeqNo, DstrbHeader.ReqNo);
            // The reply echoes the request's ReqNo, and its SeqNo is kept so that a repeated
            // request gets the same reply.
            DstrbRxSeqNo = DstrbHeader.SeqNo; //返信すべきパケットのシーケンス番号をバックアップ
            //データブロック受信状態(データブロック受信状態取得)応答を送信する
            DstrbSendPacket(DstrbTxBuf, DstrbTxPktLen, timeout);
            DistributeData ret = new DistributeData(rx,percentage); //データブロック受信状態(データブロック受信状態取得)から分配データインスタンスを生成
            return ret;
        }

        /// <summary>
        /// データブロック受信route停止が指示されるまでデータブロックを待受け、
        /// 分配データ(データブロック受信状態取得)が届いた際は、分配データクラスのインスタンスを生成し引数に返却する。
        /// </summary>
        /// <returns>分配データ</returns>
        public override DistributeData DstrbRecvPacket()
        {
            DistributeData ret = null;
            // Without a distribution socket, because the unit gave port 0 or DstrbDisconnect has
            // run, the thread sleeps in DSTRB_END_CHECK_INTERVAL steps until DstrbEndFlag is set,
            // then ends with CanceledException.
            if (DstrbSckt == null)
            {
                while (!DstrbEndFlag)
                {
                    System.Threading.Thread.Sleep(DSTRB_END_CHECK_INTERVAL);
                }
                throw CanceledExceptionObject;
            }
            do
            {
                // -1 is passed as the timeout both to the receive and to the reply sends made
                // while handling the packet.
                DstrbRecvPacketSub(-1); //データ分配ソケット受信パケットを受け渡す

                // Packet types other than data and unit status leave ret null and are ignored.
                if (DstrbHeader.PktType == EtherPacket.DSTRB_PKT_TYPE_DATA) //パケット種別：データブロック受信要求の場合、分配データ受信パケットの解析(分配データ)処理を行う。
                {
                    ret = DstrbProcDstrbDataReq(-1);
                }
                else if (DstrbHeader.PktType == EtherPacket.DSTRB_PKT_TYPE_UNITSTS)
                {
                    ret = DstrbProcUnitStsReq(-1);
                }
            }
            while (ret == null);
            // Only a finished block or a unit status report ends the loop normally; stopping and
            // errors leave by exception.
            return ret;
        }

        /// <summary>
        /// 分配データ受信スレッドにデータブロック受信routeの受信停止を通知する。
        /// 本メソッドはレスポンスイベントスレッドから呼ばれる可能性を考慮して、
        /// MSWinSock等を使った重い処理を実行してはならない。
        /// </summary>
        public override void DstrbEndReceive()
        {
            // Only a flag is written; the distribution receive and send loops notice it at their
            // next check, between poll slices.
            DstrbEndFlag = true;
        }

        /// <summary>
        /// 分配用ソケットを破棄します。本メソッドはデータブロック受信中にも呼ばれます。
        /// </summary>
        /// <param name="timeout">
        /// タイムアウト時間(ミリ秒)</param>
        public override void DstrbDisconnect(int timeout)
        {
            // The socket is closed without sending anything to the unit, and the null it leaves
            // makes a later DstrbRecvPacket wait for DstrbEndFlag.
            DisposeSocket(ref DstrbSckt); //分配ソケットを閉じ、破棄する。
        }
    }
}
