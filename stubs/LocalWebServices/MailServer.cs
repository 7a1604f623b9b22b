// Stands in for the mail server the alert settings name (frmAlertConfig: SMTP host, port; SSL off):
// the program's alert publisher (012 AlertMessagePublisher) and the sales screen's e-mail button (011
// SendAlertOperations.SendEmail) hand their mail to it with System.Net.Mail.SmtpClient.
// A plain SMTP receiver on 127.0.0.1:<port>: EHLO/HELO, MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT
// (no STARTTLS, no AUTH offered); each mail taken is written as one file, <mail folder>/<time>-<n>.eml,
// the envelope sender and recipients as X-Envelope-From/X-Envelope-To lines above the message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LocalWebServices
{
    /// <summary>
    /// Run accepts connections only on the loopback address and starts a thread for each one. Serve
    /// keeps the envelope (sender and recipients) for its own session. Store draws file numbers
    /// from one shared counter through Interlocked, so sessions running at the same time get
    /// distinct names.
    /// </summary>
    public class MailServer
    {
        readonly int port;
        readonly string mailFolder;
        int received;

        public MailServer(int port, string mailFolder)
        {
            this.port = port;
            this.mailFolder = mailFolder;
        }

        /// <summary>
        /// Takes connections until the process is stopped, each on its own thread.
        /// </summary>
        public void Run()
        {
            Directory.CreateDirectory(mailFolder);
            var listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException ex)
            {
                // The web services keep running without it.
                Console.Error.WriteLine("Mail server: port {0}: {1}", port, ex.Message);
                return;
            }
            Console.WriteLine("Mail server on 127.0.0.1:{0}; mails kept in {1}", port, mailFolder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                using (var reader = new StreamReader(stream, new UTF8Encoding(false)))
                using (var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
                {
                    writer.WriteLine("220 localhost LocalWebServices mail server ready");
                    string from = null;
                    var to = new List<string>();
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string verb = (line.Length < 4 ? line : line.Substring(0, 4)).ToUpperInvariant();
                        if (verb == "EHLO" || verb == "HELO")
                        {
                            from = null;
                            to.Clear();
                            writer.WriteLine("250 localhost");
                        }
                        else if (verb == "MAIL" && line.ToUpperInvariant().StartsWith("MAIL FROM:", StringComparison.Ordinal))
                        {
                            from = Address(line.Substring(10));
                            to.Clear();
                            writer.WriteLine("250 OK");
                        }
                        else if (verb == "RCPT" && line.ToUpperInvariant().StartsWith("RCPT TO:", StringComparison.Ordinal))
                        {
                            if (from == null)
                            {
                                writer.WriteLine("503 MAIL FROM first");
                                continue;
                            }
                            to.Add(Address(line.Substring(8)));
                            writer.WriteLine("250 OK");
                        }
                        else if (verb == "DATA")
                        {
                            if (from == null || to.Count == 0)
                            {
                                writer.WriteLine("503 MAIL FROM and RCPT TO first");
                                continue;
                            }
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var message = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".")
                            {
                                // A leading dot was doubled by the sender.
                                message.Append(line.StartsWith(".", StringComparison.Ordinal) ? line.Substring(1) : line).Append("\r\n");
                            }
                            if (line == null)
                            {
                                return;
                            }
                            Store(from, to, message.ToString());
                            from = null;
                            to.Clear();
                            writer.WriteLine("250 OK queued");
                        }
                        else if (verb == "RSET")
                        {
                            from = null;
                            to.Clear();
                            writer.WriteLine("250 OK");
                        }
                        else if (verb == "NOOP")
                        {
                            writer.WriteLine("250 OK");
                        }
                        else if (verb == "QUIT")
                        {
                            writer.WriteLine("221 localhost closing");
                            return;
                        }
                        else
                        {
                            writer.WriteLine("502 Command not implemented");
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// The address of a MAIL FROM/RCPT TO argument, without its angle brackets and parameters.
        /// </summary>
        static string Address(string argument)
        {
            string address = argument.Trim();
            int close = address.IndexOf('>');
            if (address.StartsWith("<", StringComparison.Ordinal) && close > 0)
            {
                return address.Substring(1, close - 1);
            }
            int space = address.IndexOf(' ');
            return space > 0 ? address.Substring(0, space) : address;
        }

        void Store(string from, List<string> to, string message)
        {
            string name = string.Format("{0:yyyyMMdd-HHmmss-fff}-{1}.eml", DateTime.Now, Interlocked.Increment(ref received));
            string text = string.Format("X-Envelope-From: {0}\r\nX-Envelope-To: {1}\r\n{2}", from, string.Join(", ", to), message);
            File.WriteAllText(Path.Combine(mailFolder, name), text, new UTF8Encoding(false));
        }
    }
}
