// Stand-in for the central web portal (a sign-in and web service: plain). An HTTP server on this
// machine: account/login gives a token to the organizations whose e-mails it was started with;
// sales/summary, financial/summary and clients take only such a token (401 otherwise). Each JSON
// body that a route takes, and every login asked for, is appended to <folder>/<route>.json, one
// line per request, and written to the output.
//   mono PortalWeb.exe http://127.0.0.1:8085/ <folder> <e-mail>...
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace PortalWeb
{
    public class Portal : IDisposable
    {
        private static readonly string[] Rotas = { "sales/summary", "financial/summary", "clients" };
        private readonly HttpListener _listener = new HttpListener();
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly string _pasta;
        private readonly string[] _emails;

        public Portal(string url, string pasta, params string[] emails)
        {
            _pasta = Directory.CreateDirectory(pasta).FullName;
            _emails = emails;
            _listener.Prefixes.Add(url);
            _listener.Start();
            _listener.BeginGetContext(Atender, null);
        }

        public static void Main(string[] args)
        {
            using (new Portal(args[0], args[1], args.Skip(2).ToArray()))
            {
                Console.WriteLine($"Central web em {args[0]}; Ctrl+C encerra.");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        /// <summary>
        /// The lines received on a route.
        /// </summary>
        public string[] Recebidos(string rota)
        {
            var arquivo = Path.Combine(_pasta, rota.Replace('/', '-') + ".json");
            lock (_tokens)
                return File.Exists(arquivo) ? File.ReadAllLines(arquivo) : new string[0];
        }

        public void Dispose() => _listener.Close();

        private void Atender(IAsyncResult chamada)
        {
            HttpListenerContext contexto;
            try
            {
                contexto = _listener.EndGetContext(chamada);
                _listener.BeginGetContext(Atender, null);
            }
            catch (Exception) when (!_listener.IsListening)
            {
                return;
            }

            var rota = contexto.Request.Url.AbsolutePath.Trim('/');
            var corpo = new StreamReader(contexto.Request.InputStream, Encoding.UTF8).ReadToEnd();
            var resposta = string.Empty;
            lock (_tokens)
            {
                var login = rota == "account/login";
                if (login && _emails.Contains((string)JObject.Parse(corpo)["Email"]))
                {
                    var token = Guid.NewGuid().ToString("N");
                    _tokens.Add(token);
                    resposta = new JObject { ["token"] = token }.ToString();
                }
                else if (!Rotas.Contains(rota) || !_tokens.Contains((contexto.Request.Headers["Authorization"] ?? string.Empty).Replace("Bearer ", string.Empty)))
                    contexto.Response.StatusCode = login || Rotas.Contains(rota) ? 401 : 404;

                if (login || contexto.Response.StatusCode == 200)
                {
                    File.AppendAllText(Path.Combine(_pasta, rota.Replace('/', '-') + ".json"), corpo + Environment.NewLine);
                    Console.WriteLine($"{rota} ({contexto.Response.StatusCode}): {corpo}");
                }
            }

            var bytes = Encoding.UTF8.GetBytes(resposta);
            contexto.Response.ContentType = "application/json";
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }
    }
}
