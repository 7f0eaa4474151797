using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using ACBr.Net.Core.Extensions;
using ACBr.Net.Sat;
using ACBr.Net.Sat.Extensions;
using System.Threading;

namespace Fenbenix.SolviVel.SAT.Services
{
    public class AcBrMonitorPlus
    {
        #region Properties

        private readonly string _monitorFolder;

        private readonly string _xmlFolder;

        /// <summary>
        /// Fixed local port. The monitor is always reached on localhost at this number.
        /// </summary>
        private const int _portaComunicacao = 3434;
        
        private readonly Socket _socket;

        private static AcBrMonitorPlus _instance;
        /// <summary>
        /// The first access starts the monitor process and connects to it. That can block for
        /// several seconds and throws if either step fails.
        /// </summary>
        public static AcBrMonitorPlus Instance => _instance ?? (_instance = new AcBrMonitorPlus());

        #endregion Properties

        #region Constructors

        private AcBrMonitorPlus()
        {
            _monitorFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lib\\AcBrMonitorPlus"));
            _xmlFolder = Path.Combine(_monitorFolder, "SAT\\XMLs");
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                Initialize();
            }
            catch
            {
                // Instance stays unset after a failure and the next access opens another socket, so
                // this one is closed here.
                _socket.Close();
                throw;
            }
        }

        #endregion Constructors

        #region Methods

        public void Initialize()
        {
            StartMonitor();
            ConnectToMonitor();
        }

        /// <summary>
        /// Metodo publico para enviar comandos ao ACBr Monitor Plus
        /// </summary>
        /// <param name="acbrComando">Comando do ACBr Monitor Plus. Para subcomandos utilizar _ como delimitador entre comando e subcomando</param>
        /// <param name="parametros">Lista de parametros para o comando</param>
        public Resultado EnviarComando(string acbrComando, params string[] parametros)
        {
            var bytes = MontarComando(acbrComando, parametros);
            string resposta;
            try
            {
                _socket.Send(bytes);
                resposta = LerResposta();
            }
            catch (Exception ex)
            {
                return Resultado.Falha("Houve um erro no envio do comando " + acbrComando + ". Erro: " + ex.Message, TiposFalha.ErroComunicacaoSAT);
            }
            // The monitor answers "OK: ..." when the command ran and "ERRO: ..." when it did not.
            if (!resposta.StartsWith("OK"))
                return Resultado.Falha("O AcBrMonitorPlus recusou o comando " + acbrComando + ". " + resposta, TiposFalha.ErroComunicacaoSAT);
            return Resultado.Ok();
        }

        /// <summary>
        /// Método para iniciar o ACBr Monitor Plus caso ainda não esteja rodando
        /// </summary>
        private void StartMonitor()
        {
            var monitorFile = Path.Combine(_monitorFolder, @"ACBrMonitor.exe");
            // The monitor is launched only when no process with this name is running.
            if (Process.GetProcessesByName("AcBrMonitor").Length == 0)
            {
                Process.Start(monitorFile);
            }

            var inicio = DateTime.Now;

            // Waits up to about 10 seconds, checking every 200 ms, for the process to appear.
            while (Process.GetProcessesByName("AcBrMonitor").Length == 0)
            {
                if (DateTime.Now.Subtract(inicio).TotalSeconds > 10) break;
                Thread.Sleep(200);
            }

            if (Process.GetProcessesByName("AcBrMonitor").Length == 0)
            {
                throw new Exception("Não foi possível iniciar o AcBrMonitorPlus");
            }
        }

        /// <summary>
        /// Método para fazer a conexão na porta e IP corretos para comunicar com o ACBr Monitor
        /// </summary>
        private void ConnectToMonitor()
        {
            var tentativas = 5;
            Exception exc = null;
            // Makes up to 5 attempts with 500 ms between failures, since the monitor may not be
            // listening yet right after it starts.
            for (var i = 1; i <= tentativas; i++)
            {
                try
                {
                    _socket.Connect("localhost", _portaComunicacao);
                    // Clears the earlier error so a later success is not reported as a failure.
                    exc = null;
                }
                catch (Exception ex)
                {
                    exc = ex;
                    Thread.Sleep(500);
                    continue;
                }
                break;
            }
            if (exc != null)
            {
                throw new Exception($"Falha na conexão com o AcBrMonitorPlus na porta {_portaComunicacao}." + "\r\nErro: " + exc.Message);
            }
            // The monitor greets each new connection; the greeting is read so that it is not
            // taken as the reply to the first command.
            LerResposta();
        }

        /// <summary>
        /// Reads one message of the monitor, which ends each one with ETX (char 3).
        /// </summary>
        private string LerResposta()
        {
            var resposta = new List<byte>();
            var buffer = new byte[1];
            while (_socket.Receive(buffer) > 0 && buffer[0] != 3)
                resposta.Add(buffer[0]);
            return Encoding.UTF8.GetString(resposta.ToArray());
        }
        /// <summary>
        /// Método para montar o comando corretamente para o AcBrMonitor
        /// </summary>
        /// <param name="acbrComando">Comando do ACBr Monitor Plus. Para subcomandos utilizar _ como delimitador entre comando e subcomando</param>
        /// <param name="parametros">Lista de parametros para o comando</param>
        /// <returns></returns>
        private static byte[] MontarComando(string acbrComando, IEnumerable<string> parametros)
        {
            // Every underscore becomes a dot. For example, "SAT_Ativar" with parameters "1","2"
            // becomes "SAT.Ativar(1,2)" followed by the terminator.
            var comando = acbrComando.Replace("_", ".");
            if (parametros.Any())
            {
                // Parameters are joined as given, with no quoting.
                comando += "(" + string.Join(",", parametros) + ")";
            }
            // Every command ends with CR LF, a dot, then CR LF.
            comando += "\r\n.\r\n";
            return Encoding.UTF8.GetBytes(comando);
        }

        #endregion Methods
    }
}
