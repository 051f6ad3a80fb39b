// Stand-in for the authorization server at CDAuthorization.DATA_SERVER, which can't be had here.
// AuthServer.exe PORT ACCOUNTS listens on 127.0.0.1:PORT, decodes GET /auth/?DS<query> (also the
// proxy form) and checks login and password against ACCOUNTS: "login password subscription status".
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace MileLio
{
    public static class AuthServer
    {
        public static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Serve(listener, args[1]);
        }

        public static void Serve(TcpListener listener, string accounts_file)
        {
            string[][] accounts = File.ReadAllLines(accounts_file).Select(l => l.Split(new[] { ' ' }, 3)).Where(a => a.Length == 3).ToArray();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    StreamReader reader = new StreamReader(client.GetStream());
                    string request = reader.ReadLine() ?? "";
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    string answer;
                    try
                    {
                        answer = "200 OK\r\n\r\n" + Answer(request.Split(' ')[1], accounts);
                    }
                    catch (Exception)
                    {
                        answer = "400 Bad Request\r\n\r\n";
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes("HTTP/1.0 " + answer);
                    client.GetStream().Write(bytes, 0, bytes.Length);
                }
            }
        }

        // Undoes CDAuthorization.string_coding
        private static string Decode(string s, string key)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(CDAuthorization.XorCrypt(Encoding.UTF8.GetString(Convert.FromBase64String(s)), key)));
        }

        private static string Answer(string target, string[][] accounts)
        {
            string[] query = Decode(target.Split(new[] { "/auth/?DS" }, StringSplitOptions.None)[1], "QUERY_KEY_PLACEHOLDER").Split('&');
            string datahex = Decode(query[0], CDAuthorization.DATA_SERVER);
            string auth_data = Decode(query[1], datahex);
            int pass_at = auth_data.IndexOf("&cdpass=");
            string login = auth_data.Substring(6, pass_at - 6);
            string password = auth_data.Substring(pass_at + 8);
            string[] account = accounts.FirstOrDefault(a => a[0] == login && a[1] == password);
            return datahex + "\n" + (account != null ? "ok\n" + account[2] : "unknown") + "\n";
        }
    }
}
