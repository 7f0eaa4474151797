// Stand-in for the ACBr libraries (not served): the device's '|'-separated replies.
using ACBr.Net.Core.Extensions;
using ACBr.Net.Sat.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ACBr.Net.Sat
{
    public class SatResposta
    {
        /// <summary>
        /// Sale and cancellation replies (06xxx, 07xxx) carry the error code in their third field;
        /// the other commands go straight on to the message.
        /// </summary>
        public SatResposta(string retorno)
        {
            RetornoLst = (retorno ?? string.Empty).Split('|').ToList();
            NumeroSessao = Campo(0).ToInt32();
            CodigoDeRetorno = Campo(1).ToInt32();
            var comErro = CodigoDeRetorno / 1000 == 6 || CodigoDeRetorno / 1000 == 7;
            var mensagem = comErro ? 3 : 2;
            CodigoDeErro = comErro ? Campo(2).ToInt32() : 0;
            MensagemRetorno = Campo(mensagem);
            CodigoSEFAZ = Campo(mensagem + 1).ToInt32();
            MensagemSEFAZ = Campo(mensagem + 2);
        }

        public int NumeroSessao { get; }
        public int CodigoDeRetorno { get; }
        public int CodigoDeErro { get; }
        public string MensagemRetorno { get; }
        public int CodigoSEFAZ { get; }
        public string MensagemSEFAZ { get; }
        public List<string> RetornoLst { get; }

        protected string Campo(int indice) => indice < RetornoLst.Count ? RetornoLst[indice] : string.Empty;

        /// <summary>
        /// The text of a base64 field, or null when the reply has no such field or it is empty.
        /// </summary>
        protected string Base64(int indice) => Campo(indice).Length > 0 ? Encoding.UTF8.GetString(Convert.FromBase64String(Campo(indice))) : null;

        /// <summary>
        /// The XML of the sale and cancellation replies, or null when the reply has none.
        /// </summary>
        protected string Arquivo => RetornoLst.Count >= 12 ? Base64(6) : null;
    }

    public class VendaSatResposta : SatResposta
    {
        public VendaSatResposta(string retorno) : base(retorno)
        {
            var xml = Arquivo;
            if (xml != null)
                Venda = CFe.Load(xml);
        }

        public CFe Venda { get; }
    }

    public class CancelamentoSatResposta : SatResposta
    {
        public CancelamentoSatResposta(string retorno) : base(retorno)
        {
            var xml = Arquivo;
            if (xml != null)
                Cancelamento = new CFeCanc(xml);
        }

        public CFeCanc Cancelamento { get; }
    }

    public class ConsultaSessaoResposta : SatResposta
    {
        public ConsultaSessaoResposta(string retorno) : base(retorno)
        {
        }
    }

    /// <summary>
    /// The status fields follow the five of the header; the stand-in device adds its whole network
    /// configuration as base64 XML in the last field.
    /// </summary>
    public class StatusOperacionalResposta : SatResposta
    {
        public StatusOperacionalResposta(string retorno) : base(retorno)
        {
            ConfigRede = Base64(28).ToSatRede();
        }

        public string NumeroSerie => Campo(5);
        public string TipoLan => Campo(6);
        public string LanIp => Campo(7);
        public string LanMac => Campo(8);
        public string LanMask => Campo(9);
        public string LanGateway => Campo(10);
        public string LanDns1 => Campo(11);
        public string LanDns2 => Campo(12);
        public string StatusLan => Campo(13);
        public string NivelBateria => Campo(14);
        public string MemoriaTotal => Campo(15);
        public string MemoriaUsada => Campo(16);
        public string DataHoraAtual => Campo(17);
        public string VersaoSoftwareBasico => Campo(18);
        public string VersaoLayout => Campo(19);
        public string UltimoCFe => Campo(20);
        public string ListaInicial => Campo(21);
        public string ListaFinal => Campo(22);
        public string DataHoraCFe => Campo(23);
        public string DataHoraUltimaComunicacao => Campo(24);
        public string CertificadoEmissao => Campo(25);
        public string CertificadoVencimento => Campo(26);
        public string EstadoOperacao => Campo(27);
        public SatRede ConfigRede { get; }
    }
}
