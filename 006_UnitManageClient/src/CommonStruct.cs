using System;

namespace GalleRex.HsDataLoggerUnit
{
	/// <summary>
	/// ライブラリでスローする例外。
	/// ライブラリインタフェースメソッド内で発生した異常により、要求された処理ができないことを示します。
	/// </summary>
    public class UnitLookupClientException:ApplicationException
	{
		/// <summary>
		/// These fields are set only in constructors and are exposed read-only.
		/// </summary>
		private UnitLookupClientError PropErrorCode;
		private LibErrorInfo PropErrorInfo;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UnitLookupClientException()
		{
			// Every constructor sets both fields, so ErrorCode and ErrorInfo are never null. With
			// no arguments the code is GENERAL_ERROR.
			PropErrorCode = UnitLookupClientError.GENERAL_ERROR;
			PropErrorInfo = new LibErrorInfo();
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
		/// <param name="funcId">エラーを検出したライブラリ内の関数の種別（機能Id）</param>
		/// <param name="uniqueCode">
		/// エラーを検出したライブラリ内の関数内におけるエラー発生箇所を特定する値
		/// </param>
        public UnitLookupClientException(UnitLookupClientError errorCode, ushort funcId, ushort uniqueCode)
        {
			PropErrorCode = errorCode;
			PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="funcId">エラーを検出したライブラリ内の関数の種別（機能Id）</param>
        /// <param name="uniqueCode">
        /// エラーを検出したライブラリ内の関数内におけるエラー発生箇所を特定する値
        /// </param>
        /// <param name="innerException">この部分のエラー処理につながった例外</param>
        public UnitLookupClientException(UnitLookupClientError errorCode, ushort funcId, ushort uniqueCode, Exception innerException)
            : base("", innerException)
        {
			// An empty message is passed to the base class, so only the inner exception carries
			// detail.
			PropErrorCode = errorCode;
			PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">例外のメッセージ</param>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="funcId">エラーを検出したライブラリ内の関数の種別（機能Id）</param>
        /// <param name="uniqueCode">
        /// エラーを検出したライブラリ内の関数内におけるエラー発生箇所を特定する値
        /// </param>
        public UnitLookupClientException(string message, UnitLookupClientError errorCode, ushort funcId, ushort uniqueCode)
            : base(message)
        {
			PropErrorCode = errorCode;
			PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">例外のメッセージ</param>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="funcId">エラーを検出したライブラリ内の関数の種別（機能Id）</param>
        /// <param name="uniqueCode">
        /// エラーを検出したライブラリ内の関数内におけるエラー発生箇所を特定する値
        /// </param>
        /// <param name="innerException">この部分のエラー処理につながった例外</param>
        public UnitLookupClientException(string message, UnitLookupClientError errorCode, ushort funcId, ushort uniqueCode, Exception innerException)
            : base(message, innerException)
        {
			PropErrorCode = errorCode;
			PropErrorInfo = new LibErrorInfo(funcId, uniqueCode);
        }

		/// <summary>
        /// エラーコードにアクセスできるプロパティ
		/// </summary>
		public UnitLookupClientError ErrorCode
		{
			get
			{
				return PropErrorCode;
			}
		}

		/// <summary>
        /// エラー情報にアクセスできるプロパティ
		/// </summary>
		public LibErrorInfo ErrorInfo
		{
			get
			{
				return PropErrorInfo;
			}
		}
	}

	/// <summary>
	/// 基底送受信クラス
	/// </summary>
	internal abstract class BaseCommunicator
	{
		// Constants
		/// <summary>
		/// SSLWanサーバへの死活確認メッセージ送信周期(ms)
		/// </summary>
		public const int KEEP_ALIVE_CYCLE     = 3000;

		/// <summary>
		/// SSLWanサーバへの死活確認メッセージ送信タイムアウト(ms)
		/// </summary>
		public const int KEEP_ALIVE_TIMEOUT   = 10000;

		// Variables
		/// <summary>
		/// キャンセルフラグを示す
		/// trueで処理中断、falseで通常処理
		/// </summary>
		protected volatile bool						CancelFlag;

		/// <summary>
		/// 要求の進捗報告イベントのデリゲート
		/// </summary>
        public UnitExecRequestProgressChangedEventHandler ProgressChanged;

		// Objects
		protected System.TimeoutException			TimeoutExceptionObject;
		protected CanceledException					CanceledExceptionObject;

		//----------------------------------------
		// Abstract methods
		//----------------------------------------

		/// <summary>
		/// ログインメッセージの送受信
		/// </summary>
		/// <param name="userName">ユーザー名</param>
		/// <param name="password">パスワード</param>
		/// <param name="timeout">待受タイムアウト(msec)、-1:無限待受</param>
		/// <param name="cancelCheck">キャンセルチェック有無</param>
		public abstract void Connect(string userName, string password,
									 int timeout, bool cancelCheck);

		/// <summary>
		/// ログアウトメッセージの送受信
		/// </summary>
		/// <param name="timeout">待受タイムアウト(msec)、-1:無限待受</param>
		public abstract void	 Disconnect(int timeout);

		/// <summary>
		/// 全体規定要求メッセージの送信＋応答メッセージの受信。
		/// </summary>
		/// <param name="reqCode">要求コードレジスタ</param>
		/// <param name="reqParm">要求パラメータレジスタ</param>
		/// <param name="reqParmLen">要求パラメータレジスタに指定されたバイナリデータの長さ(バイト)</param>
		/// <param name="isLastReq">最終要求または継続要求の指定フラグ</param>
		/// <param name="rspCode">応答コードレジスタ</param>
		/// <param name="rspParm">応答パラメータレジスタ</param>
		/// <param name="rspParmLen">応答パラメータレジスタに格納されたバイナリデータの長さ(バイト)</param>
		/// <param name="isLastRsp">最終応答または継続応答の指定フラグ</param>
		/// <param name="timeout">待受タイムアウト(msec)、-1:無限待受</param>
		/// <param name="cancelCheck">キャンセルチェック有無</param>
		/// <param name="sender">sender引数</param>
		/// <returns>true:状態限定要求コールバックメッセージが来た場合</returns>
        public abstract bool ExecUserDefRequest(
									ushort reqCode, byte[] reqParm, int reqParmLen, bool isLastReq,
									out ushort rspCode, byte[] rspParm, out int rspParmLen, out bool isLastRsp,
									int timeout, bool cancelCheck, object sender);

		/// <summary>
		/// 継続要求メッセージの送信（全体規定）。
		/// </summary>
		/// <param name="reqCode">要求コードレジスタ</param>
		/// <param name="reqParm">要求パラメータレジスタ</param>
		/// <param name="reqParmLen">要求パラメータレジスタに指定されたバイナリデータの長さ(バイト)</param>
		/// <param name="isLastReq">最終要求または継続要求の指定フラグ</param>
		/// <param name="rspCode">応答コードレジスタ</param>
		/// <param name="rspParm">応答パラメータレジスタ</param>
		/// <param name="rspParmLen">応答パラメータレジスタに格納されたバイナリデータの長さ(バイト)</param>
		/// <param name="isLastRsp">最終応答または継続応答の指定フラグ</param>
		/// <param name="timeout">待受タイムアウト(msec)、-1:無限待受</param>
		/// <param name="cancelCheck">キャンセルチェック有無</param>
		/// <param name="sender">sender引数</param>
		/// <returns>true:状態限定要求コールバックメッセージが来た場合</returns>
        public abstract bool SendNextUserDefRequest(
									ushort reqCode, byte[] reqParm, int reqParmLen, bool isLastReq,
									out ushort rspCode, byte[] rspParm, out int rspParmLen, out bool isLastRsp,
									int timeout, bool cancelCheck, object sender);

        /// <summary>
        /// 新規応答メッセージの受信（全体規定）。
        /// </summary>
        /// <param name="rspCode">応答コードレジスタ</param>
        /// <param name="rspParm">応答パラメータレジスタ</param>
        /// <param name="rspParmLen">応答パラメータレジスタに格納されたバイナリデータの長さ(バイト)</param>
        /// <param name="isLastRsp">最終応答または継続応答の指定フラグ</param>
        /// <param name="timeout">待受タイムアウト(msec)、-1:無限待受</param>
        /// <param name="cancelCheck">キャンセルチェック有無</param>
        public abstract void RecvNextUserDefResponse(
									out ushort rspCode, byte[] rspParm, out int rspParmLen, out bool isLastRsp,
									int timeout, bool cancelCheck);

		/// <summary>
		/// 全体規定要求メッセージの送信中断。
		/// </summary>
		/// <param name="timeout">待受タイムアウト(msec)、-1:無限待受</param>
		/// <param name="cancelCheck">キャンセルチェック有無</param>
		public abstract void AbortSendUserDefRequest(int timeout, bool cancelCheck);

		/// <summary>
		/// 全体規定応答メッセージの受信中断。
		/// </summary>
		/// <param name="timeout">待受タイムアウト(msec)、-1:無限待受</param>
		/// <param name="cancelCheck">キャンセルチェック有無</param>
		public abstract void AbortRecvUserDefResponse(int timeout, bool cancelCheck);

		/// <summary>
		/// 配信系のパケットの受信。
		/// </summary>
		/// <returns>配信系のパケット情報</returns>
		public abstract DistributeData DstrbRecvPacket();

		/// <summary>
		/// 配信系のパケット受信終了。
		/// </summary>
		public abstract void DstrbEndReceive();

		/// <summary>
		/// 配信系のパケットのログアウト。
		/// </summary>
		/// <param name="timeout">通信タイムアウト(msec)、-1:無限待ち</param>
		public abstract void	 DstrbDisconnect(int timeout);

		//----------------------------------------
		// Virtual methods
		//----------------------------------------

		/// <summary>
		/// コンストラクタからのみ呼び出し可能。
		/// </summary>
		public BaseCommunicator()
		{
			// 各変数の初期化
			CancelFlag = false;
			// The delegate is a public field and starts with no subscriber.
			ProgressChanged = null;

			// 各オブジェクトの初期化
			TimeoutExceptionObject = new System.TimeoutException();
			CanceledExceptionObject = new CanceledException();
		}

		/// <summary>
		/// キャンセル要求の設定
		/// </summary>
		/// <param name="status">キャンセル状態</param>
		public virtual void SetCancelStatus(bool status)
		{
			// CancelFlag is volatile, so a value set from another thread is seen by code that
			// polls it during a wait.
			CancelFlag = status;
		}

		/// <summary>
		/// KEEP_ALIVEの送信。
		/// </summary>
		public virtual void KeepAliveRoutine()
		{
		}

		/// <summary>
		/// パラメータバッファのデフォルトのサイズを得る。
		/// </summary>
		/// <returns>サイズ</returns>
		public virtual int GetParmBufSize()
		{
			// This is the default parameter buffer size in bytes. Derived classes may override it.
			return 1400;
		}

        /// <summary>
        /// 指定された値からマイクロ秒単位で再計算した値を得る。
        /// </summary>
        /// <param name="timeout">
        /// (i)待受タイムアウト時間(ミリ秒): -1(無限待受)、0(チェックのみ)、1以上(有私タイムアウト)</param>
        /// <param name="beginTime">(i)待ち開始時間</param>
        /// <returns>再計算したタイムアウト値</returns>
        protected int CalcRestUSecTimeout(int timeout, int beginTime)
        {
            int restTime;
            int fMax;

            // This is 2147483 ms, the largest millisecond value whose product with 1000 still fits
            // in an int. Larger values are clamped to int.MaxValue instead of overflowing.
            fMax = int.MaxValue / 1000;
            restTime = CalcRestTimeout(timeout, beginTime);
            if (restTime > fMax)
            {
                return int.MaxValue;
            }
            // 0 stays 0 and -1 stays -1. Example: 3000 ms remaining gives 3000000 µs.
            if (restTime >= 0)
            {
                return restTime * 1000;
            }
            else
            {
                return -1;
            }
        }

		/// <summary>
		/// 指定された値から時間を再計算した値を得る。
		/// </summary>
		/// <param name="timeout">
		/// (i)待受タイムアウト時間(ミリ秒): -1(無限待受)、0(チェックのみ)、1以上(有私タイムアウト)</param>
		/// <param name="beginTime">(i)待ち開始時間</param>
		/// <returns>再計算したタイムアウト値</returns>
		protected int CalcRestTimeout(int timeout, int beginTime)
		{
			UInt32 esTime;

			// Subtracting as unsigned keeps the elapsed time right across the wrap of
			// Environment.TickCount. Example: beginTime 2147483547 and TickCount now -2147483548
			// give 201 ms, not a huge negative value.
			esTime = unchecked((UInt32)((UInt32)System.Environment.TickCount - (UInt32)beginTime));
			if(timeout >= 0)
			{
				// The comparison is unsigned because esTime can exceed int.MaxValue. timeout is
				// non-negative here, so the cast keeps its value. The result is positive and at
				// most timeout.
				if((UInt32)timeout > esTime)
				{
					return(timeout - (int)esTime);
				}
				else
				{
					// Once the time is used up this returns 0 (check only), never a negative
					// value, which would mean an infinite wait. Example: timeout 5000 with 1200 ms
					// elapsed gives 3800; with 6000 ms elapsed it gives 0.
					return 0;
				}
			}
			else
			{
				// Any negative timeout, not only -1, comes back as -1 (infinite wait) whatever
				// time has passed.
				return -1;
			}
		}

		/// <summary>
		/// 指定された時間から時間を再計算した値を得る。最大値を指定できる。
		/// </summary>
		/// <param name="timeout">
		/// (i)待受タイムアウト時間(ミリ秒): -1(無限待受)、0(チェックのみ)、1以上(有私タイムアウト)</param>
		/// <param name="beginTime">(i)待ち開始時間</param>
        /// <param name="maxTimeout">(i)最大時間</param>
		/// <returns>再計算したタイムアウト値</returns>
		protected int CalcRestTimeout(int timeout, int beginTime, int maxTimeout)
		{
			UInt32 esTime;

			// The elapsed time is measured the same way as in the overload above, so TickCount
			// wraparound is handled.
			esTime = unchecked((UInt32)((UInt32)System.Environment.TickCount - (UInt32)beginTime));
			if(timeout >= 0)
			{
				if((UInt32)timeout > esTime)
				{
					timeout -= (int)esTime;
					// The remaining time is capped at maxTimeout so the caller wakes at least that
					// often. Example: timeout 10000, 2000 ms elapsed, maxTimeout 3000 gives 3000.
					if(timeout < maxTimeout)
					{
						return timeout;
					}
					else
					{
						return maxTimeout;
					}
				}
				else
				{
					return 0;
				}
			}
			else
			{
				// An infinite wait becomes maxTimeout here, unlike the overload above which
				// returns -1. The caller therefore waits in slices and must loop on its own.
				return maxTimeout;
			}
		}

		/// <summary>
		/// 要求進捗通知イベントを発生させる。送信元スレッド
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="currentValue">現在進捗量</param>
		/// <param name="totalValue">総進捗量</param>
		protected void NotifyReqPrgrssChanged(object sender, int currentValue, int totalValue)
		{
			// When there is no subscriber, nothing is reported.
			if(null != ProgressChanged)
			{
				// Exceptions thrown by the handler are swallowed so that a subscriber cannot break
				// the send or receive that reports progress. The handler runs on the calling
				// thread.
				try
				{
					ProgressChanged(sender, currentValue, totalValue);
				}
				catch(Exception)
				{
				}
			}
		}

	}
}
