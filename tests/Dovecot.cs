using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace OLMConverterWizard.Tests
{
    // A throw-away IMAP server: Debian's dovecot (dovecot-imapd) on 127.0.0.1 at a free port, one user from a
    // passwd-file, mail under the temp folder owned by nobody (dovecot refuses root), plain log-in without TLS and
    // without the growing delay after failed log-ins (the anvil-auth-penalty socket is not made).
    sealed class Dovecot : IDisposable
    {
        public const string User = "olm", Password = "secret";
        public readonly int Port;
        readonly string dir, conf;

        public Dovecot()
        {
            dir = Path.Combine(Path.GetTempPath(), "olmwizard-imap-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            File.WriteAllText(Path.Combine(dir, "passwd"), User + ":{PLAIN}" + Password + "\n");
            conf = Path.Combine(dir, "dovecot.conf");
            File.WriteAllText(conf, string.Join("\n",
                "base_dir = " + dir + "/run", "state_dir = " + dir + "/state", "log_path = " + dir + "/dovecot.log",
                "protocols = imap", "listen = 127.0.0.1", "ssl = no", "disable_plaintext_auth = no", "auth_failure_delay = 0",
                "first_valid_uid = 1", "passdb {\n driver = passwd-file\n args = scheme=PLAIN " + dir + "/passwd\n}",
                "userdb {\n driver = static\n args = uid=nobody gid=nogroup home=" + dir + "-home\n}",
                "mail_location = maildir:~/Maildir:LAYOUT=fs", "namespace inbox {\n inbox = yes\n separator = /\n}",
                "service imap-login {\n inet_listener imap {\n  port = " + Port + "\n }\n inet_listener imaps {\n  port = 0\n }\n}",
                "service anvil {\n unix_listener anvil-auth-penalty {\n  mode = 0\n }\n}", ""));
            Run("-c " + conf);
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("dovecot did not start: " + File.ReadAllText(Path.Combine(dir, "dovecot.log")));
        }

        static void Run(string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo("/usr/sbin/dovecot", arguments) { UseShellExecute = false }))
                process.WaitForExit();
        }

        public void Dispose()
        {
            string master = "/proc/" + File.ReadAllText(Path.Combine(dir, "run", "master.pid")).Trim();
            Run("-c " + conf + " stop");
            for (int i = 0; i < 100 && Directory.Exists(master); i++)
                Thread.Sleep(100);
            Directory.Delete(dir, true);
            if (Directory.Exists(dir + "-home"))
                Directory.Delete(dir + "-home", true);
        }
    }
}
