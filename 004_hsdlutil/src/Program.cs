/*
 * Starts the application: after a 100 MB availability check it allocates the shared intpMessageBox
 * buffer, installs process-wide exception handlers and claims one of five named-mutex slots, whose
 * index becomes AppManager's MutexNumber. It then sets the UI culture and code page from the
 * ClickOnce activation query or from hsdlutil.info, reads registry flags and runs BaseForm. The
 * slot mutex is held for the whole run, and the buffer is freed on each exit path after its
 * allocation.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtilBase;
using GalleRex.QD81DL96.HSDLUtilBase.Ctrl.Common;
using System.Deployment.Application;
using System.Text;
using System.IO;
using System.Xml;

namespace GalleRex.QD81DL96.HSDLUtil
{
	static class Program
	{
        const ushort CLASS_CODE = 1;                 // クラス固有番号 // [FIXED_VALUE]

        /// <summary>
        /// 同時に実行できるプロセス数
        /// </summary>
        private const int MAX_PROCESS_COUNT = 5;

        /// <summary>
        /// 実行プロセス数制限用の名前付きMutex配列
        /// </summary>
        private static Mutex[] mutexArray = null;

        /// <summary>
        /// Unmanaged block of 1024 * 256 = 262,144 bytes allocated in Main; every return after the
        /// allocation and both exception handlers free it with FreeHGlobal.
        /// </summary>
        public static IntPtr intpMessageBox;

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
        private static void Main(string[] args)
		{
			// ***
			// プロセス開始時のステータス情報を設定する。
			// ***
			AppManager.GetInstance().StrCommandLindArgs = args;

			try
			{
				// MemoryFailPoint(100) checks that about 100 MB can be obtained and is disposed at
				// once, so nothing stays reserved; any of the three caught failures ends startup
				// with the no-memory message.
				System.Runtime.MemoryFailPoint memoryCheck = new System.Runtime.MemoryFailPoint(100);
				memoryCheck.Dispose();
			}
			catch (System.InsufficientMemoryException)
			{
				CustomMessageBox.Show(
						Resources.CannotStartUtilBecauseOfNoMemoryMessage,
						Resources.MessageBoxCaption,
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				return ;
			}
			catch (System.OutOfMemoryException)
			{
				CustomMessageBox.Show(
						Resources.CannotStartUtilBecauseOfNoMemoryMessage,
						Resources.MessageBoxCaption,
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				return ;
			}
			catch (System.ArgumentOutOfRangeException)
			{
				CustomMessageBox.Show(
						Resources.CannotStartUtilBecauseOfNoMemoryMessage,
						Resources.MessageBoxCaption,
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				return ;
			}
			catch (System.NotImplementedException)
			{
				// Mono has no MemoryFailPoint: no memory check there
			}

			try
			{
				intpMessageBox = System.Runtime.InteropServices.Marshal.AllocHGlobal(1024 * 256);
			}
			catch (System.OutOfMemoryException)
			{
				CustomMessageBox.Show(
						Resources.CannotOperateUtilBecauseOfNoMemoryMessage,
						Resources.MessageBoxCaption,
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				return ;
			}

			try
			{
				// Registered before the instance check and the form, so exceptions on the UI
				// thread and elsewhere in the domain reach the handlers below, which free the
				// buffer and exit.
				System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(ApplicationThreadException);
				System.Threading.Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(UnhandledException);
				// プロセスの実行数を制限するためのコード
				// (1)同時に実行できるプロセス数を定義
				int processID = -1;     // アプリケーションが使うIDを格納する変数
				mutexArray = new System.Threading.Mutex[MAX_PROCESS_COUNT];    // 定義した配列の要素分Mutexを作る

				for (int i = 0 ; i < MAX_PROCESS_COUNT ; i++)
				{
					// Each slot is a named mutex, the prefix plus 0 to 4, created unowned so
					// concurrent instances share the same five names.
					mutexArray[i] = new System.Threading.Mutex(false ,Resources.RunApplicationCountLimitMutexPrefixName + i); // Mutexに名前を付けておく
				}

				// (3)空いているMutexを取得
				for ( int i = 0 ; i < MAX_PROCESS_COUNT ; i ++ )
				{
					try
					{
						// WaitOne(0) does not block; the first free slot is taken. Example: with
						// instances holding slots 0 and 1, a new one gets 2; with all five held,
						// processID stays -1.
						if ( mutexArray[i].WaitOne( 0 , false ) ){   // 1つ目のスレッドがMutexを獲得し、他のスレッドのブロックを解除
							processID = i;  // アプリケーションが使うIDを格納
							break;  // ブロック解除したので、Mutexを探すループから抜け出してMutexに名前を付けておく
						}
					}
					catch ( System.Threading.AbandonedMutexException )
					{
						// アプリケーションの異常終了などでMutexがリリースされない場合に発生
						// Mutexを上記取得失敗時と同様、手動で取得すればよい
						processID = i;  // アプリケーションが使うIDを格納
						// An AbandonedMutexException still gives this thread ownership, so a slot
						// left by an instance that ended without releasing it is reused.
						break;
					}
				}

				// (4)動作可能な状態（カウントを超えていない）場合はアプリケーション本来の処理を行う
				if ( processID != -1)
				{
					// アプリケーションが実行されたとき、デフォルトで指定する文字コードをセットする。
					AppBaseManager.GetInstance().CodePage = Encoding.Default.CodePage;
					// コマンドラインに指定されている文字コード設定の内容を取得し、文字コードをセットする。
					try
					{
						// When launched through ClickOnce the settings come from the activation
						// URL query, otherwise from hsdlutil.info in the startup folder; any
						// failure leaves the default code page and current UI culture.
						if (ApplicationDeployment.IsNetworkDeployed)
						{
							Uri activationData = ApplicationDeployment.CurrentDeployment.ActivationUri;
							if (activationData != null)
							{
								string query = activationData.Query;
								if (!string.IsNullOrEmpty(query))
								{
									AppManager.GetInstance().IsClickOnce = true;
									// Example: "?lang=en-US&encoding=utf-8" splits into "",
									// "lang=en-US" and "encoding=utf-8"; the empty piece matches
									// no key, and a bad culture or encoding name is skipped by the
									// inner catch so later pairs still apply.
									string[] arrTypes = query.Split(new char[] { '?', '&' });
									foreach (string typeValue in arrTypes)
									{
										string[] arrUrlDefine = typeValue.Split(new char[] { '=' });
										try
										{
											if (arrUrlDefine[0] == "lang")
											{
												System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(arrUrlDefine[1]);
											}
											else if (arrUrlDefine[0] == "encoding")
											{
												Encoding encode = Encoding.GetEncoding(arrUrlDefine[1]);
												AppBaseManager.GetInstance().CodePage = encode.CodePage;
											}
									
										}
										catch
										{
											// 残りが何かパラメータが存在するけど無視して継続するように。。。
										}
									}
								}
							}
						}
						else
						{
							XmlDocument doc = new XmlDocument();
							string workPath = Application.StartupPath;
							string inputFilePath = Path.Combine(workPath, "hsdlutil.info");
							// A missing or malformed file throws here, and the outer catch keeps
							// the defaults.
							doc.Load(inputFilePath);

							// Only attributes named lang and encoding on a top-level hsdlutil
							// element are read; other nodes and attributes are ignored.
							foreach (XmlNode node in doc.ChildNodes)
							{
								if (node.LocalName == "hsdlutil")
								{
									foreach (XmlNode attributeNode in node.Attributes)
									{
										try
										{
											if (attributeNode.LocalName == "lang")
											{
												System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(attributeNode.Value);
											}
											else if (attributeNode.LocalName == "encoding")
											{
												Encoding encode = Encoding.GetEncoding(attributeNode.Value);
												AppBaseManager.GetInstance().CodePage = encode.CodePage;
											}
										}
										catch
										{
											// 残りが何かパラメータが存在するけど無視して継続するように。。。
										}
									}
								}
							}
						}
					}
					catch
					{
                        // 残りが何かパラメータが存在するけど無視して継続するように。。。
                    }
					
					//resource地域名取得
					AppManager.GetInstance().UICulture = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
					//起動時のプロセス番号取得
					AppManager.GetInstance().MutexNumber = processID;
					//csv取込・取出許可の取得
					AppBaseManager.GetInstance().IsCsvHeaderEnabled = AppUtil.GetRegistryCsvHeaderEnabled();
					//eventモードの取得
					AppBaseManager.GetInstance().IsExEventEnabled = AppUtil.GetRegistryExEventEnabled();

                    //csv取込許可の取得
                    AppBaseManager.GetInstance().IsCsvImportEnabled = AppUtil.GetRegistryCsvImportEnabled();
                    //eventモードの時、英語に切り替える。
					if(AppBaseManager.GetInstance().IsExEventEnabled)
					{
						// Event mode is applied last, so it overrides any culture and code page
						// taken from the URL or the file.
						AppManager.GetInstance().UICulture = "en-US";
						System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppManager.GetInstance().UICulture);
						//文字コード： 西欧(ウィンドウズ) Windows-1252
						AppBaseManager.GetInstance().CodePage = 1252;
					}

					System.Windows.Forms.Application.EnableVisualStyles();
					System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
					// Run blocks until the main form closes; only then is the slot mutex released
					// and the buffer freed.
					System.Windows.Forms.Application.Run(new BaseForm());
				}
				else
				{
					// アプリケーションが実行数を超えるエラー
				CtrlError ctrlError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Resources.RunApplicationCountOverMessage, MAX_PROCESS_COUNT));
				// No mutex was acquired on this path, so only the buffer is freed; the message
				// reports MAX_PROCESS_COUNT as the limit.
				ctrlError.ShowMessageBox();
				System.Runtime.InteropServices.Marshal.FreeHGlobal(intpMessageBox);
                return;
				}
				mutexArray[processID].ReleaseMutex();
				System.Runtime.InteropServices.Marshal.FreeHGlobal(intpMessageBox);
				return ;
			}
			catch (Exception ex)
            {
				string type = ex.GetType().Name;
				// Any exception reaching here frees the buffer and shows the no-memory message
				// before returning.
				System.Runtime.InteropServices.Marshal.FreeHGlobal(intpMessageBox);
				CustomMessageBox.Show(
						Resources.CannotOperateUtilBecauseOfNoMemoryMessage,
						Resources.MessageBoxCaption,
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				return ;
            }
		}
		/// <summary>
		/// Handles exceptions on the Windows Forms UI thread: frees the buffer, shows the no-memory
		/// message and ends the process with exit code 65535.
		/// </summary>
		private static void ApplicationThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			string type = e.Exception.GetType().Name;
			System.Runtime.InteropServices.Marshal.FreeHGlobal(intpMessageBox);
			CustomMessageBox.Show(
						Resources.CannotOperateUtilBecauseOfNoMemoryMessage,
						Resources.MessageBoxCaption,
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
			Environment.Exit(65535);
		}
		/// <summary>
		/// Does the same for exceptions left unhandled on any other thread of the domain.
		/// </summary>
		private static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			System.Runtime.InteropServices.Marshal.FreeHGlobal(intpMessageBox);
			CustomMessageBox.Show(
						Resources.CannotOperateUtilBecauseOfNoMemoryMessage,
						Resources.MessageBoxCaption,
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
			Environment.Exit(65535);
		}
	}
}
