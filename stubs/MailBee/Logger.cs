// Stand-in for MailBee.NET's Logger (paid library, not served): when Enabled, the IMAP session is appended to
// Filename; past MaxSize bytes the file is started over. ProtocolLog feeds it from MailKit, hiding passwords.
using System;
using System.IO;
using System.Text;
using MailKit;

namespace MailBee
{
    public class Logger
    {
        private readonly object gate = new object();

        public bool Enabled { get; set; }
        public string Filename { get; set; }
        public long MaxSize { get; set; }

        internal void Write(string prefix, string text)
        {
            if (!Enabled || string.IsNullOrEmpty(Filename))
            {
                return;
            }
            lock (gate)
            {
                if (MaxSize > 0 && File.Exists(Filename) && new FileInfo(Filename).Length > MaxSize)
                {
                    File.Delete(Filename);
                }
                File.AppendAllText(Filename, "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + prefix + text);
            }
        }
    }

    internal class ProtocolLog : IProtocolLogger
    {
        private readonly Logger log;

        public ProtocolLog(Logger log)
        {
            this.log = log;
        }

        public IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; }

        public void LogConnect(Uri uri)
        {
            log.Write("Connected to ", uri + Environment.NewLine);
        }

        public void LogClient(byte[] buffer, int offset, int count)
        {
            byte[] copy = new byte[count];
            Array.Copy(buffer, offset, copy, 0, count);
            if (AuthenticationSecretDetector != null)
            {
                foreach (AuthenticationSecret secret in AuthenticationSecretDetector.DetectSecrets(buffer, offset, count))
                {
                    for (int i = 0; i < secret.Length; i++)
                    {
                        copy[secret.StartIndex - offset + i] = (byte)'*';
                    }
                }
            }
            log.Write("C: ", Encoding.UTF8.GetString(copy));
        }

        public void LogServer(byte[] buffer, int offset, int count)
        {
            log.Write("S: ", Encoding.UTF8.GetString(buffer, offset, count));
        }

        public void Dispose()
        {
        }
    }
}
