// Stand-in for a SAT device and its manufacturer's library (a device: plain). The ACBr.Net.Sat
// stand-in loads this assembly from DLLPath and calls these functions. Replies are '|'-separated:
// session, return code (ending in 000 on success), then the fields of each command. The state
// (numbering, last sale, network) lives in SatDevice.estado beside this file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace SatDevice
{
    public static class Sat
    {
        private const string NumeroSerie = "900004019";
        private static readonly Dictionary<int, string> Respostas = new Dictionary<int, string>();
        private static readonly string ArquivoEstado = Path.Combine(Path.GetDirectoryName(typeof(Sat).Assembly.Location), "SatDevice.estado");

        public static string EnviarDadosVenda(int numeroSessao, string codigoDeAtivacao, string dadosVenda)
            => Responder(numeroSessao, codigoDeAtivacao, "06001", estado =>
            {
                var cfe = XDocument.Parse(dadosVenda);
                var inf = cfe.Root.Element("infCFe");
                var ide = inf.Element("ide");
                var agora = DateTime.Now;
                var numero = int.Parse(Ler(estado, "nCFe", "0")) + 1;
                var cnf = new Random().Next(100000, 1000000);
                var chave = $"35{agora:yyMM}{(string)inf.Element("emit").Element("CNPJ")}59{NumeroSerie}{numero:000000}{cnf}";
                chave += DigitoVerificador(chave);

                inf.Add(new XAttribute("Id", "CFe" + chave), new XAttribute("versao", "0.08"));
                ide.AddFirst(new XElement("cUF", "35"), new XElement("cNF", cnf), new XElement("mod", "59"), new XElement("nserieSAT", NumeroSerie),
                    new XElement("nCFe", numero.ToString("000000")), new XElement("dEmi", agora.ToString("yyyyMMdd")), new XElement("hEmi", agora.ToString("HHmmss")),
                    new XElement("cDV", chave.Last()), new XElement("tpAmb", "2"));
                decimal totalProdutos = 0, totalDescontos = 0;
                foreach (var prod in inf.Elements("det").Select(d => d.Element("prod")))
                {
                    var valorProduto = Math.Round(Numero(prod, "qCom") * Numero(prod, "vUnCom"), 2);
                    totalProdutos += valorProduto;
                    totalDescontos += Numero(prod, "vDesc");
                    prod.Element("indRegra").AddAfterSelf(new XElement("vProd", Valor(valorProduto)));
                    prod.Add(new XElement("vItem", Valor(valorProduto - Numero(prod, "vDesc"))));
                }
                var total = inf.Element("total");
                var descAcr = total.Element("DescAcrEntr");
                var valorCFe = totalProdutos - totalDescontos - Numero(descAcr, "vDescSubtot") + Numero(descAcr, "vAcresSubtot");
                // Only the product and discount totals are set; a real SAT also fills ICMSTot's
                // tax totals, which this stub never computes.
                total.AddFirst(new XElement("ICMSTot", new XElement("vProd", Valor(totalProdutos)), new XElement("vDesc", Valor(totalDescontos))),
                    new XElement("vCFe", Valor(valorCFe)));
                var pgto = inf.Element("pgto");
                pgto.Add(new XElement("vTroco", Valor(pgto.Elements("MP").Sum(mp => Numero(mp, "vMP")) - valorCFe)));

                estado["nCFe"] = numero.ToString();
                estado["ultimaChave"] = "CFe" + chave;
                estado["ultimoCFe"] = numero.ToString("000000");
                estado["dataUltimoCFe"] = agora.ToString("yyyyMMddHHmmss");
                var dest = inf.Element("dest");
                // The last field is a text built from the key, where a real SAT returns the QR
                // code signature.
                return Arquivo("06000|0000|Emitido com sucesso + conteúdo notas.||", cfe, chave, Valor(valorCFe), (string)dest.Element("CPF") ?? (string)dest.Element("CNPJ"));
            });

        public static string CancelarUltimaVenda(int numeroSessao, string codigoDeAtivacao, string chave, string dadosCancelamento)
            => Responder(numeroSessao, codigoDeAtivacao, "07001", estado =>
            {
                // Only the key is compared with the last sale; a real SAT also refuses a
                // cancellation made too long after the sale.
                if (chave != Ler(estado, "ultimaChave", null))
                    return "07007|1007|Chave de acesso não corresponde à última venda.||";
                var canc = XDocument.Parse(dadosCancelamento);
                var agora = DateTime.Now;
                canc.Root.Element("infCFe").Element("ide").AddFirst(new XElement("nserieSAT", NumeroSerie), new XElement("dEmi", agora.ToString("yyyyMMdd")),
                    new XElement("hEmi", agora.ToString("HHmmss")));
                estado.Remove("ultimaChave");
                // Value and document are fixed as 0.00 and empty, where a real SAT returns the
                // cancelled sale's total and customer document.
                return Arquivo("07000|0000|Cupom cancelado com sucesso + conteúdo CF-e-SAT cancelado.||", canc, chave.Substring(3), "0.00", string.Empty);
            });

        public static string ConsultarStatusOperacional(int numeroSessao, string codigoDeAtivacao)
            => Responder(numeroSessao, codigoDeAtivacao, "10001", estado =>
            {
                var rede = XDocument.Parse(Ler(estado, "rede", "<config><tipoInter>ETHE</tipoInter><tipoLan>DHCP</tipoLan><proxy>0</proxy></config>")).Root;
                var agora = DateTime.Now.ToString("yyyyMMddHHmmss");
                // A real status reply ends with the operation state; this stub appends the network
                // XML as an extra base64 field and reports a fixed MAC, battery level and
                // certificate dates.
                return string.Join("|", "10000", "Resposta com Sucesso.", "", "", NumeroSerie, (string)rede.Element("tipoLan"),
                    (string)rede.Element("lanIP"), "02:00:00:00:00:01", (string)rede.Element("lanMask"), (string)rede.Element("lanGW"),
                    (string)rede.Element("lanDNS1"), (string)rede.Element("lanDNS2"), "CONECTADO", "ALTO", "4 GBytes",
                    Ler(estado, "nCFe", "0") + " KBytes", agora, "01.00.00", "00.08", Ler(estado, "ultimoCFe", ""), "000001", Ler(estado, "ultimoCFe", ""),
                    Ler(estado, "dataUltimoCFe", ""), agora, "20260101", "20310101", "0", Convert.ToBase64String(Encoding.UTF8.GetBytes(rede.ToString())));
            });

        public static string ConfigurarInterfaceDeRede(int numeroSessao, string codigoDeAtivacao, string dadosConfiguracao)
            => Responder(numeroSessao, codigoDeAtivacao, "12001", estado =>
            {
                estado["rede"] = XDocument.Parse(dadosConfiguracao).Root.ToString(SaveOptions.DisableFormatting);
                return "12000|Rede Configurada||";
            });

        public static string ConsultarNumeroSessao(int numeroSessao, string codigoDeAtivacao, int cNumeroDeSessao)
            => Responder(numeroSessao, codigoDeAtivacao, "11001", estado =>
                Respostas.TryGetValue(cNumeroDeSessao, out var resposta) ? resposta.Substring(resposta.IndexOf('|') + 1) : "11003|Sessão não existe||");

        /// <summary>
        /// Refuses an empty activation code with the command's error code; otherwise runs the
        /// command on the saved state, saves it and keeps the reply for ConsultarNumeroSessao.
        /// </summary>
        private static string Responder(int numeroSessao, string codigoDeAtivacao, string codigoRecusa, Func<Dictionary<string, string>, string> comando)
        {
            var comErro = codigoRecusa.StartsWith("06") || codigoRecusa.StartsWith("07");
            string resposta;
            // Any non-empty code is accepted, while a real SAT compares it with the code it was
            // activated with.
            if (string.IsNullOrEmpty(codigoDeAtivacao))
                resposta = codigoRecusa + (comErro ? "|1001|" : "|") + "Código de ativação inválido.||";
            else
            {
                var estado = File.Exists(ArquivoEstado)
                    ? File.ReadAllLines(ArquivoEstado).Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1])
                    : new Dictionary<string, string>();
                resposta = comando(estado);
                File.WriteAllLines(ArquivoEstado, estado.Select(p => p.Key + "=" + p.Value));
            }
            resposta = numeroSessao + "|" + resposta;
            Respostas[numeroSessao] = resposta;
            return resposta;
        }

        private static string Arquivo(string cabecalho, XDocument xml, string chave, string valor, string documento)
            => string.Join("|", cabecalho, Convert.ToBase64String(Encoding.UTF8.GetBytes(xml.Root.ToString(SaveOptions.DisableFormatting))),
                DateTime.Now.ToString("yyyyMMddHHmmss"), chave, valor, documento, "assinatura-" + chave);

        private static string Ler(Dictionary<string, string> estado, string chave, string padrao) => estado.TryGetValue(chave, out var valor) ? valor : padrao;

        private static decimal Numero(XElement pai, string nome)
            => decimal.Parse((string)pai?.Element(nome) ?? "0", CultureInfo.InvariantCulture);

        private static string Valor(decimal valor) => valor.ToString("0.00", CultureInfo.InvariantCulture);

        /// <summary>
        /// Modulo 11 with the weights 2 to 9 from the right; a rest of 0 or 1 gives 0.
        /// </summary>
        private static int DigitoVerificador(string chave)
        {
            var soma = chave.Reverse().Select((c, i) => (c - '0') * (2 + i % 8)).Sum();
            var resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }
    }
}
