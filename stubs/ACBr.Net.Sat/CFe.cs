// Stand-in for the ACBr libraries (not served): the CF-e model that SatService fills, written out as
// the sale's XML (CF-e SAT data-entry layout), and read back from the XML that the device returns.
using ACBr.Net.DFe.Core.Common;
using ACBr.Net.Sat.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace ACBr.Net.Sat
{
    public enum RatIssqn { Sim, Nao }

    public enum IndRegra { Arredondamento, Truncamento }

    public enum OrigemMercadoria { Nacional, Estrangeira, EstrangeiraInterno, Nacional3, Nacional4, Nacional5, Estrangeira6, Estrangeira7, Nacional8 }

    public enum CodigoMP
    {
        Dinheiro = 1,
        CartaoCredito = 3,
        CartaoDebito = 4,
        ValeAlimentacao = 10,
        ValeRefeicao = 11,
        Outros = 99
    }

    public class CFeCollection<T> : List<T> where T : new()
    {
        public T AddNew()
        {
            var item = new T();
            Add(item);
            return item;
        }
    }

    public class CFe
    {
        private string _xml;

        public CFeInfCFe InfCFe { get; } = new CFeInfCFe();

        /// <summary>
        /// The XML the device returned, or else the sale's data written from the model.
        /// </summary>
        public string Xml => _xml ?? new XElement("CFe", InfCFe.GerarXml()).ToString(SaveOptions.DisableFormatting);

        /// <summary>
        /// This stub reads back only the key, serial number, CF-e number, issue date and time and
        /// environment, so emitter, items, totals and payments stay empty. ACBr deserializes the
        /// whole returned CF-e.
        /// </summary>
        public static CFe Load(string xml)
        {
            var cfe = new CFe { _xml = xml };
            var inf = XDocument.Parse(xml).Root.Element("infCFe");
            var ide = inf.Element("ide");
            cfe.InfCFe.Id = (string)inf.Attribute("Id");
            cfe.InfCFe.Ide.NSerieSAT = (int)ide.Element("nserieSAT");
            cfe.InfCFe.Ide.NCFe = (int)ide.Element("nCFe");
            cfe.InfCFe.Ide.HEmi = DateTime.ParseExact((string)ide.Element("dEmi") + (string)ide.Element("hEmi"), "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            cfe.InfCFe.Ide.TpAmb = (DFeTipoAmbiente)(int)ide.Element("tpAmb");
            return cfe;
        }

        internal static string Valor(decimal valor, string formato = "0.00") => valor.ToString(formato, CultureInfo.InvariantCulture);

        /// <summary>
        /// Leaves out the elements whose value is empty.
        /// </summary>
        internal static XElement Grupo(string nome, params object[] conteudo)
            => new XElement(nome, conteudo.Where(c => !(c is XElement e) || !e.IsEmpty || e.HasAttributes));
    }

    public class CFeInfCFe
    {
        public string Id { get; set; }
        public decimal VersaoDadosEnt { get; set; }
        public CFeIde Ide { get; } = new CFeIde();
        public CFeEmit Emit { get; } = new CFeEmit();
        public CFeDest Dest { get; } = new CFeDest();
        public CFeCollection<CFeDet> Det { get; } = new CFeCollection<CFeDet>();
        public CFeTotal Total { get; } = new CFeTotal();
        public CFePgto Pagto { get; } = new CFePgto();

        internal XElement GerarXml() => new XElement("infCFe",
            new XAttribute("versaoDadosEnt", CFe.Valor(VersaoDadosEnt)),
            CFe.Grupo("ide", new XElement("CNPJ", Ide.CNPJ), new XElement("signAC", Ide.SignAC), new XElement("numeroCaixa", Ide.NumeroCaixa.ToString("000"))),
            CFe.Grupo("emit", new XElement("CNPJ", Emit.CNPJ), new XElement("IE", Emit.IE), new XElement("indRatISSQN", Emit.IndRatISSQN == RatIssqn.Sim ? "S" : "N")),
            CFe.Grupo("dest", new XElement("CNPJ", Dest.CNPJ), new XElement("CPF", Dest.CPF), new XElement("xNome", Dest.Nome)),
            Det.Select(d => d.GerarXml()),
            CFe.Grupo("total", CFe.Grupo("DescAcrEntr", Opcional("vDescSubtot", Total.DescAcrEntr.VDescSubtot), Opcional("vAcresSubtot", Total.DescAcrEntr.VAcresSubtot)),
                new XElement("vCFeLei12741", CFe.Valor(Total.VCFeLei12741))),
            new XElement("pgto", Pagto.Pagamentos.Select(p => new XElement("MP", new XElement("cMP", ((int)p.CMp).ToString("00")), new XElement("vMP", CFe.Valor(p.VMp))))));

        private static XElement Opcional(string nome, decimal valor) => new XElement(nome, valor > 0 ? CFe.Valor(valor) : null);
    }

    public class CFeIde
    {
        public string CNPJ { get; set; }
        public string SignAC { get; set; }
        public int NumeroCaixa { get; set; }
        public int NSerieSAT { get; set; }
        public int NCFe { get; set; }
        public DateTime HEmi { get; set; }
        public DFeTipoAmbiente TpAmb { get; set; }
    }

    public class CFeEmit
    {
        public string CNPJ { get; set; }
        public string IE { get; set; }
        public RatIssqn IndRatISSQN { get; set; }
    }

    public class CFeDest
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string Nome { get; set; }
    }

    public class CFeDet
    {
        public int NItem { get; set; }
        public CFeProd Prod { get; } = new CFeProd();
        public CFeImposto Imposto { get; } = new CFeImposto();
        public string InfAdProd { get; set; }

        internal XElement GerarXml() => CFe.Grupo("det", new XAttribute("nItem", NItem),
            CFe.Grupo("prod", new XElement("cProd", Prod.CProd), new XElement("xProd", Prod.XProd), new XElement("NCM", Prod.NCM),
                new XElement("CEST", Prod.CEST), new XElement("CFOP", Prod.CFOP), new XElement("uCom", Prod.UCom),
                new XElement("qCom", CFe.Valor(Prod.QCom, "0.0000")), new XElement("vUnCom", CFe.Valor(Prod.VUnCom, "0.00#")),
                new XElement("indRegra", Prod.IndRegra == IndRegra.Truncamento ? "T" : "A"),
                new XElement("vDesc", Prod.VDesc > 0 ? CFe.Valor(Prod.VDesc) : null),
                Prod.ObsFiscoDet.Select(o => new XElement("obsFiscoDet", new XAttribute("xCampoDet", o.XCampoDet), new XElement("xTextoDet", o.XTextoDet)))),
            new XElement("imposto", new XElement("vItem12741", CFe.Valor(Imposto.VItem12741)),
                Imposto.Imposto?.GerarXml(), Imposto.Pis.Pis?.GerarXml(), Imposto.Cofins.Cofins?.GerarXml()),
            new XElement("infAdProd", string.IsNullOrEmpty(InfAdProd) ? null : InfAdProd));
    }

    public class CFeProd
    {
        public string CProd { get; set; }
        public string XProd { get; set; }
        public string NCM { get; set; }
        public string CEST { get; set; }
        public string CFOP { get; set; }
        public string UCom { get; set; }
        public decimal QCom { get; set; }
        public decimal VUnCom { get; set; }
        public IndRegra IndRegra { get; set; }
        public decimal VDesc { get; set; }
        public List<ProdObsFisco> ObsFiscoDet { get; } = new List<ProdObsFisco>();
    }

    public class ProdObsFisco
    {
        public string XCampoDet { get; set; }
        public string XTextoDet { get; set; }
    }

    public class CFeImposto
    {
        public decimal VItem12741 { get; set; }
        public ICFeImposto Imposto { get; set; }
        public ImpostoPis Pis { get; } = new ImpostoPis();
        public ImpostoCofins Cofins { get; } = new ImpostoCofins();
    }

    public class ImpostoIcms : ICFeImposto
    {
        public ICFeIcms Icms { get; set; }

        public XElement GerarXml() => new XElement("ICMS", Icms?.GerarXml());
    }

    public class ImpostoIcmsSn102 : ICFeIcms
    {
        public OrigemMercadoria Orig { get; set; }
        public string Csosn { get; set; }

        public virtual XElement GerarXml() => new XElement("ICMSSN102", new XElement("Orig", (int)Orig), new XElement("CSOSN", Csosn));
    }

    public class ImpostoIcmsSn900 : ImpostoIcmsSn102
    {
        public decimal PIcms { get; set; }

        public override XElement GerarXml() => new XElement("ICMSSN900", new XElement("Orig", (int)Orig), new XElement("CSOSN", Csosn), new XElement("pICMS", CFe.Valor(PIcms)));
    }

    public class ImpostoPis
    {
        public ICFePis Pis { get; set; }
    }

    public class ImpostoCofins
    {
        public ICFeCofins Cofins { get; set; }
    }

    public class ImpostoPisSn : ICFePis
    {
        public string Cst { get; set; }

        public XElement GerarXml() => new XElement("PIS", new XElement("PISSN", new XElement("CST", Cst)));
    }

    public class ImpostoCofinsSn : ICFeCofins
    {
        public string Cst { get; set; }

        public XElement GerarXml() => new XElement("COFINS", new XElement("COFINSSN", new XElement("CST", Cst)));
    }

    public class CFeTotal
    {
        public CFeDescAcrEntr DescAcrEntr { get; } = new CFeDescAcrEntr();
        public decimal VCFeLei12741 { get; set; }
    }

    public class CFeDescAcrEntr
    {
        public decimal VDescSubtot { get; set; }
        public decimal VAcresSubtot { get; set; }
    }

    public class CFePgto
    {
        public CFeCollection<CFePgtoMp> Pagamentos { get; } = new CFeCollection<CFePgtoMp>();
    }

    public class CFePgtoMp
    {
        public CodigoMP CMp { get; set; }
        public decimal VMp { get; set; }
    }

    /// <summary>
    /// The cancellation CF-e that the device returns.
    /// </summary>
    public class CFeCanc
    {
        public CFeCanc(string xml) => Xml = xml;

        public string Xml { get; }
    }
}

namespace ACBr.Net.Sat.Interfaces
{
    public interface ICFeImposto { XElement GerarXml(); }

    public interface ICFeIcms { XElement GerarXml(); }

    public interface ICFePis { XElement GerarXml(); }

    public interface ICFeCofins { XElement GerarXml(); }
}
