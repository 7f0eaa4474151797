using System.Collections.Generic;

namespace Fenbenix.SolviVel.DataAccess.DTO
{
    /// <summary>
    /// The order that the point-of-sale program hands over for a fiscal receipt.
    /// </summary>
    public class PedidoCupomFiscal
    {
        public int CodigoPedido { get; set; }
        public int CodigoOrganizacao { get; set; }
        public string NomeCliente { get; set; }
        /// <summary>
        /// The customer's CPF or CNPJ.
        /// </summary>
        public string CPF { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal Desconto { get; set; }
        public decimal TaxaEntrega { get; set; }
        public decimal TaxaServico { get; set; }
        public List<ItemPedido> Itens { get; set; } = new List<ItemPedido>();
        public List<Pagamento> Pagamentos { get; set; } = new List<Pagamento>();
    }

    /// <summary>
    /// An add-on (CodigoAdicional) or child item (CodigoItemPai) is also listed in its parent's Adicionais.
    /// </summary>
    public class ItemPedido
    {
        public int CodigoProduto { get; set; }
        public int CodigoAdicional { get; set; }
        public int CodigoItemPai { get; set; }
        public string Nome { get; set; }
        public string Obs { get; set; }
        public decimal Qtde { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal Desconto { get; set; }
        public TributacaoProduto TributacaoProduto { get; set; }
        public List<ItemPedido> Adicionais { get; set; } = new List<ItemPedido>();
    }

    public class TributacaoProduto
    {
        public string NCM { get; set; }
        public string CFOP { get; set; }
        public string CEST { get; set; }
        public string OrigemMercadoriaId { get; set; }
        public string ICMSId { get; set; }
    }

    public class Pagamento
    {
        public string Nome { get; set; }
        public decimal Valor { get; set; }
    }

    public class ConfiguracaoFiscalEmpresa
    {
        public int CodigoOrganizacao { get; set; }
        public string CNPJ { get; set; }
        public string InscricaoEstadual { get; set; }
        /// <summary>
        /// The AC signature ("código de vinculação") that receipts and cancellations are signed with.
        /// </summary>
        public string AssinaturaAC_SAT { get; set; }
    }

    /// <summary>
    /// IBPT rates of an NCM code, in percent.
    /// </summary>
    public class AliquotaIBPT
    {
        public string Codigo { get; set; }
        public decimal NacionalFederal { get; set; }
        public decimal ImportadoFederal { get; set; }
        public decimal Estadual { get; set; }
    }
}
