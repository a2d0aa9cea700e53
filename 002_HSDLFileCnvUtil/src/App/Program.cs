// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      メインクラス
// -----------------------------------------------------------------------------
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Msg;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.App
{
    // ------------------------------------------------------------------
    // T[NXC
    // ------------------------------------------------------------------
    static class Program
    {
        // ------------------------------------------------------------------
        // ypAzeB (萔)
        // ------------------------------------------------------------------
        // CN؋NGXe[͈̃
        private const Int32 MemoryFailPointValue = 100;

        // Bhmۂ̈̃
        private const Int32 MessageBoxMemoryValue = 256 * 1024;

        // ------------------------------------------------------------------
        // [J[Ïp
        // ------------------------------------------------------------------
        // Bhmۂ̈̃|C^
        private static IntPtr msgBoxMemoryPtr = IntPtr.Zero;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls set process-wide rendering defaults and must run before any window is
            // created; SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Both handlers are attached before any memory check or form, so a failure anywhere
            // after this point frees the reserved block, shows the memory error and exits.
            Application.ThreadException += ApplicationThreadException;
            AppDomain.CurrentDomain.UnhandledException += UnhandledException;

            // CheckAppStartMemory asks MemoryFailPoint whether about 100 MB could be obtained; its
            // own catches turn shortage into an AppResult error, while NotImplementedException
            // escapes to the catch here.
            AppResult result;
            try
            {
                result = CheckAppStartMemory();
            }
            catch (NotImplementedException)
            {
                // Mono には MemoryFailPoint が無い: 起動時メモリ確認は行わない
                result = new AppResult();
            }
            // The unmanaged block is reserved only after the first check passed, so when both
            // would fail the start-memory error is the one shown.
            if (!result.IsError)
            {
                result = CheckAllocHGlobal();
            }
            if (result.IsError)
            {
                // Shown with no owner window because no form exists yet; returning skips
                // Application.Run and ends the program.
                result.ShowMessageBox(null);
                return;
            }
            // The 256 KB block stays allocated for the whole message loop; only the two exception
            // handlers release it.
            Application.Run(new Ctrl.MainForm());
        }

        // ------------------------------------------------------------------
        // CX^Xߎ
        // ------------------------------------------------------------------
        /// <summary>
        /// CX^Xߎ (XbhO)
        /// </summary>
        public static void ApplicationThreadException(Object sender, ThreadExceptionEventArgs e)
        {
            // Bhmۂ̈
            if (IntPtr.Zero != msgBoxMemoryPtr)
            {
                // ׸
                Marshal.FreeHGlobal(msgBoxMemoryPtr);
                // Resetting to Zero lets either handler run after the other without freeing the
                // same pointer twice, since both test this one field.
                msgBoxMemoryPtr = IntPtr.Zero;
            }
            // G[b Ӷݸމ\ȈޗʂȂƔ肳Ăꍇ
            AppError error = new AppMemoryError();
            // The reserved 256 KB was returned to the process just above, before this error object
            // and its message box are built; any exception, not only out-of-memory, ends here with
            // the memory error and exit code -1.
            error.ShowMessageBox(null);
            // I
            Environment.Exit(-1);
        }

        // ------------------------------------------------------------------
        // AhC^Xߎ
        // ------------------------------------------------------------------
        /// <summary>
        /// AhC^X (lه@O)
        /// </summary>
        public static void UnhandledException(Object sender, UnhandledExceptionEventArgs e)
        {
            // Bhmۂ̈
            if (IntPtr.Zero != msgBoxMemoryPtr)
            {
                // ׸
                Marshal.FreeHGlobal(msgBoxMemoryPtr);
                // Same release and reset as in ApplicationThreadException, guarding against a
                // double free when both handlers fire.
                msgBoxMemoryPtr = IntPtr.Zero;
            }
            // G[b Ӷݸމ\ȈޗʂȂƔ肳Ăꍇ
            AppError error = new AppMemoryError();
            // Reports the memory error for any unhandled exception, then Environment.Exit(-1) ends
            // the process.
            error.ShowMessageBox(null);
            // I
            Environment.Exit(-1);
        }

        // ------------------------------------------------------------------
        // CX^X̃XU
        // ------------------------------------------------------------------
        /// <summary>
        /// CX^X̃XUm
        /// </summary>
        private static AppResult CheckAppStartMemory()
        {
            // MemoryFailPoint takes its size in megabytes, so 100 checks for roughly 100 MB; it is
            // disposed at once because only the check is wanted, not a lasting reservation.
            try
            {
                // Ό̈̃XU byteł w肷, 2048
                MemoryFailPoint failPoint = new MemoryFailPoint(MemoryFailPointValue);
                failPoint.Dispose();

                // An AppResult made without an error, which Main reads as success.
                return new AppResult();
            }
            // NỆ͕sɗᕪꍇ
            catch (InsufficientMemoryException)
            {
                // Thrown by MemoryFailPoint when the requested amount cannot be guaranteed; all
                // three catches map to the same AppStartMemoryError.
                AppError error = new AppStartMemoryError();
                return new AppResult(error);
            }
            // ȂgpłȈꍇ
            catch (OutOfMemoryException)
            {
                AppError error = new AppStartMemoryError();
                return new AppResult(error);
            }
            // w肳ꂽ͈͊OԂꍇ
            catch (ArgumentOutOfRangeException)
            {
                // MemoryFailPoint throws this for a size of zero or less; with the constant 100 it
                // maps to the same start-memory error as the other catches.
                AppError error = new AppStartMemoryError();
                return new AppResult(error);
            }
        }

        // ------------------------------------------------------------------
        // Bhmۂ̈̃XUm
        // ------------------------------------------------------------------
        private static AppResult CheckAllocHGlobal()
        {
            // Bhmۂ̈
            try
            {
                // Reserves 256 * 1024 = 262144 bytes of unmanaged memory in the static field; it
                // is freed only by the exception handlers, never on normal exit.
                msgBoxMemoryPtr = Marshal.AllocHGlobal(MessageBoxMemoryValue);

                return new AppResult();
            }
            catch (OutOfMemoryException)
            {
                // XƓ̃bZ[W\bhŎs悤Ƀ
                AppError error = new AppMemoryError();

                // This failure uses AppMemoryError, the type the exception handlers show, not
                // AppStartMemoryError.
                return new AppResult(error);
            }
        }
    }
}
