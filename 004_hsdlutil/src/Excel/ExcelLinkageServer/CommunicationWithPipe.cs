using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// Excel（帳票テンプレートのマクロ）との通信：名前付きパイプ「QD81DL96ExcelLinkage」（Mono では /tmp/CoreFxPipe_QD81DL96ExcelLinkage）。
    /// 要求：１行（UTF-8、項目はタブ区切り、先頭がコマンド名）。
    /// 応答：見出し行「ステータス、行数、エラー表題、エラー詳細」、続いて parameter の各行（項目はタブ区切り）。
    /// 項目中の \ タブ 改行 は \\ \t \n \r と書く。
    /// </summary>
    internal class CommunicationWithPipe : Communication
    {
        public const string PIPE_NAME = "QD81DL96ExcelLinkage";

        private NamedPipeServerStream pipe;
        private StreamReader reader;
        private StreamWriter writer;

        public int open()
        {
            // At most one server instance can exist at a time. The Asynchronous option is needed
            // so that BeginWaitForConnection can be waited on with a timeout.
            this.pipe = new NamedPipeServerStream(PIPE_NAME, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            return 0;
        }

        public int close()
        {
            // The timer thread, the process Exited event and the main finally block can all close
            // the pipe. The exchange makes sure only the first caller disposes it.
            NamedPipeServerStream current = Interlocked.Exchange(ref this.pipe, null);
            if (current != null)
            {
                current.Dispose();
            }
            return 0;
        }

        public int closeForce(int iCloseMode)
        {
            return close();
        }

        public byte[] recieve(int timeoutmilisecond)
        {
            return Encoding.UTF8.GetBytes(recieveString(timeoutmilisecond));
        }

        /// <summary>
        /// １行受信する（timeoutmilisecond: 0 以下なら無期限。Excelの接続待ちを含む）
        /// </summary>
        public string recieveString(int timeoutmilisecond)
        {
            NamedPipeServerStream current = this.pipe;
            if (current == null)
            {
                throw new IOException("pipe closed");
            }
            if (!current.IsConnected)
            {
                IAsyncResult wait = current.BeginWaitForConnection(null, null);
                // A timeout of 0 or less waits forever, for example the wait of 0 used after the
                // first request.
                if (!wait.AsyncWaitHandle.WaitOne(timeoutmilisecond > 0 ? timeoutmilisecond : Timeout.Infinite))
                {
                    throw new TimeoutException();
                }
                // The reader and writer are created only on the first connection of each pipe.
                // Later calls reuse them.
                current.EndWaitForConnection(wait);
                // 接続後に作る（Mono のパイプは接続前に読み書きの可否を答えない）
                this.reader = new StreamReader(current, new UTF8Encoding(false));
                this.writer = new StreamWriter(current, new UTF8Encoding(false));
                this.writer.AutoFlush = true;
            }
            string line = this.reader.ReadLine();
            // A null line means Excel closed its end of the pipe.
            if (line == null)
            {
                throw new IOException("pipe closed");
            }
            return line;
        }

        public string[] recieveStringArray(int timeoutmilisecond)
        {
            string[] fields = recieveString(timeoutmilisecond).Split('\t');
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i] = Unescape(fields[i]);
            }
            return fields;
        }

        public void send(ResponseParameter parameter)
        {
            string[][] rows = parameter.parameter ?? new string[0][];
            // Only the first error in the list is reported.
            AppError error = parameter.appCheckResult != null && parameter.appCheckResult.IsError ? parameter.appCheckResult.ErrorList[0] : null;
            StringBuilder text = new StringBuilder();
            // The header row has four fields. For example, status 0 with two rows and no error
            // gives "0\t2\t\t\n".
            AppendRow(text, new string[] { parameter.Status.ToString(), rows.Length.ToString(),
                error == null ? "" : error.ErrorTitle, error == null ? "" : error.ErrorDetail });
            foreach (string[] row in rows)
            {
                AppendRow(text, row ?? new string[0]);
            }
            // The whole response goes out in one write, and AutoFlush sends it at once.
            this.writer.Write(text.ToString());
        }

        private static void AppendRow(StringBuilder text, string[] row)
        {
            for (int i = 0; i < row.Length; i++)
            {
                if (i > 0) text.Append('\t');
                // The backslash must be escaped first. Otherwise the backslash added for \t would
                // be doubled again.
                text.Append((row[i] ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"));
            }
            text.Append('\n');
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                // A lone trailing backslash is kept as is. An unknown escape yields its character,
                // so \\ becomes \.
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }
    }
}
