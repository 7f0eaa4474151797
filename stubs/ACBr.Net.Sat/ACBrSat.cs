// Stand-in for the ACBr libraries (not served): loads the SAT device's library from PathDll and
// calls its functions by name, each with a new session number.
using ACBr.Net.DFe.Core.Common;
using ACBr.Net.Sat.Events;
using ACBr.Net.Sat.Extensions;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ACBr.Net.Sat
{
    public enum ModeloSat { StdCall, Cdecl }

    public class SatConfig
    {
        public DFeTipoAmbiente IdeTpAmb { get; set; }
        public decimal InfCFeVersaoDadosEnt { get; set; }
    }

    public class ACBrSat
    {
        private static readonly Random Sessoes = new Random();
        private MethodInfo[] _funcoes;

        public ModeloSat Modelo { get; set; }
        public string PathDll { get; set; }
        public Encoding Encoding { get; set; }
        public string CodigoAtivacao { get; set; }
        public SatConfig Configuracoes { get; } = new SatConfig();

        public event EventHandler<NumeroSessaoEventArgs> OnGetNumeroSessao;

        public void Ativar()
        {
            if (!File.Exists(PathDll))
                throw new FileNotFoundException("Biblioteca do SAT não encontrada: " + PathDll, PathDll);
            // This stub ignores Modelo and loads PathDll as a managed assembly, finding its public
            // static methods by name. ACBr instead calls the device's native functions with the
            // StdCall or Cdecl convention that Modelo selects.
            _funcoes = Assembly.LoadFrom(PathDll).GetExportedTypes()
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static)).ToArray();
        }

        public CFe NewCFe()
        {
            var cfe = new CFe();
            cfe.InfCFe.VersaoDadosEnt = Configuracoes.InfCFeVersaoDadosEnt;
            cfe.InfCFe.Ide.TpAmb = Configuracoes.IdeTpAmb;
            return cfe;
        }

        public VendaSatResposta EnviarDadosVenda(CFe cfe) => new VendaSatResposta(Chamar("EnviarDadosVenda", cfe.Xml));

        public CancelamentoSatResposta CancelarUltimaVenda(string chave, string xmlCancelamento)
            => new CancelamentoSatResposta(Chamar("CancelarUltimaVenda", chave, xmlCancelamento));

        public StatusOperacionalResposta ConsultarStatusOperacional() => new StatusOperacionalResposta(Chamar("ConsultarStatusOperacional"));

        public SatResposta ConfigurarInterfaceDeRede(SatRede rede) => new SatResposta(Chamar("ConfigurarInterfaceDeRede", rede.GetXml()));

        public ConsultaSessaoResposta ConsultarNumeroSessao(int numeroSessao) => new ConsultaSessaoResposta(Chamar("ConsultarNumeroSessao", numeroSessao));

        /// <summary>
        /// Every function takes the session number and the activation code before its own data.
        /// </summary>
        private string Chamar(string funcao, params object[] dados)
        {
            var sessao = Sessoes.Next(1, 1000000);
            OnGetNumeroSessao?.Invoke(this, new NumeroSessaoEventArgs(sessao));
            var argumentos = new object[] { sessao, CodigoAtivacao }.Concat(dados).ToArray();
            return (string)_funcoes.First(f => f.Name == funcao).Invoke(null, argumentos);
        }
    }
}

namespace ACBr.Net.Sat.Events
{
    public class NumeroSessaoEventArgs : EventArgs
    {
        public NumeroSessaoEventArgs(int sessao) => Sessao = sessao;

        public int Sessao { get; }
    }
}
