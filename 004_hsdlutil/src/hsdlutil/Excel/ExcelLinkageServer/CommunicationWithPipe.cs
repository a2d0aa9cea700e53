using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
    /// <summary>
    /// Excel（帳票テンプレートのマクロ）との通信：名前付きパイプ「QD81DL96ExcelLinkage」。
    /// 要求：１行（UTF-8、項目はタブ区切り、先頭がコマンド名）。
    /// 応答：ステータス１行、続いて parameter の各行（項目はタブ区切り）、最後に空行。
    /// </summary>
    internal class CommunicationWithPipe : Communication
    {
        public const string PIPE_NAME = "QD81DL96ExcelLinkage";

        private NamedPipeServerStream pipe;
        private StreamReader reader;
        private StreamWriter writer;

        public int open()
        {
            this.pipe = new NamedPipeServerStream(PIPE_NAME, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            this.reader = new StreamReader(this.pipe, new UTF8Encoding(false));
            this.writer = new StreamWriter(this.pipe, new UTF8Encoding(false));
            this.writer.AutoFlush = true;
            return 0;
        }

        public int close()
        {
            if (this.pipe != null)
            {
                this.pipe.Dispose();
                this.pipe = null;
            }
            return 0;
        }

        public int closeForce(int iCloseMode)
        {
            return close();
        }

        public byte[] recieve(int timeoutmilisecond)
        {
            string line = recieveString(timeoutmilisecond);
            return line == null ? null : Encoding.UTF8.GetBytes(line);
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
                if (!wait.AsyncWaitHandle.WaitOne(timeoutmilisecond > 0 ? timeoutmilisecond : Timeout.Infinite))
                {
                    throw new TimeoutException();
                }
                current.EndWaitForConnection(wait);
            }
            string line = this.reader.ReadLine();
            if (line == null)
            {
                throw new IOException("pipe closed");
            }
            return line;
        }

        public string[] recieveStringArray(int timeoutmilisecond)
        {
            return recieveString(timeoutmilisecond).Split('\t');
        }

        public void send(ResponseParameter parameter)
        {
            StringBuilder text = new StringBuilder();
            text.Append(parameter.Status).Append('\n');
            if (parameter.parameter != null)
            {
                foreach (string[] row in parameter.parameter)
                {
                    text.Append(row == null ? "" : string.Join("\t", row)).Append('\n');
                }
            }
            text.Append('\n');
            this.writer.Write(text.ToString());
        }
    }
}
