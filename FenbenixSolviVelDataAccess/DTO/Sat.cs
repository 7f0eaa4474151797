using System;
using Fenbenix.SolviVel.DataAccess.DTO;

namespace Fenbenix.SolviVel.DataAccess.DTO.Sat
{
    public enum SituacoesCupomSAT
    {
        Ativo,
        Cancelado
    }

    /// <summary>
    /// What the point-of-sale program hands to SatService.GerarCupomFiscal.
    /// </summary>
    public class DadosCupomSAT
    {
        public ConfiguracaoFiscalEmpresa ConfiguracaoFiscalEmpresa { get; set; }
        public PedidoCupomFiscal Pedido { get; set; }
    }

    /// <summary>
    /// A computer's registration, so that two computers of an organization never share a cashier number.
    /// </summary>
    public class SatComputer
    {
        public Guid Guid { get; set; }
        public int CodigoOrganizacao { get; set; }
        public ushort NumeroCaixa { get; set; }
    }

    /// <summary>
    /// An issued receipt; XML and XMLCancelamento are gzip-compressed.
    /// </summary>
    public class SatCupomXml
    {
        public int Id { get; set; }
        public int CodigoPedido { get; set; }
        public int CodigoOrganizacao { get; set; }
        public string NomeCliente { get; set; }
        public string CPF { get; set; }
        public decimal ValorTotal { get; set; }
        public byte[] XML { get; set; }
        public int NumeroSerieSAT { get; set; }
        public string ChaveCFe { get; set; }
        public DateTime? DataEmissao { get; set; }
        public int NumeroCupom { get; set; }
        public int TipoAmbiente { get; set; }
        public SituacoesCupomSAT Situacao { get; set; }
        public byte[] XMLCancelamento { get; set; }
        public DateTime? DataCancelamento { get; set; }
    }

    /// <summary>
    /// A row of the receipts list.
    /// </summary>
    public class SatCupomListItem : SatCupomXml
    {
    }
}
