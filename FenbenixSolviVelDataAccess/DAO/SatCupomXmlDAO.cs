/*
 * Stores and reads issued SAT receipts in sat_cupom. Insert writes a new row. UpdateCanceledCupom
 * later records a cancellation on the same row, matched by Id. Listar and ObterPorNumero read rows
 * back through Colunas and Ler, which must agree on column order.
 */
using Fenbenix.SolviVel.DataAccess.DTO.Sat;
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenbenix.SolviVel.DataAccess.DAO
{
    public class SatCupomXmlDAO : DAOBase
    {
        /// <summary>
        /// This column list is shared by every read. Ler reads the columns by position, so adding,
        /// removing or reordering one here means changing Ler's ordinals too.
        /// </summary>
        private const string Colunas = "SELECT id, codigo_pedido, codigo_organizacao, nome_cliente, cpf, valor_total, xml, numero_serie_sat, chave_cfe, " +
            "data_emissao, numero_cupom, tipo_ambiente, situacao, xml_cancelamento, data_cancelamento FROM sat_cupom ";

        /// <summary>
        /// The cancellation columns are left out, so a new row starts without them. Situacao is
        /// stored as its int value. The result of Execute, cast to int, becomes the receipt's Id,
        /// which UpdateCanceledCupom later matches on.
        /// </summary>
        public void Insert(SatCupomXml cupom)
            => cupom.Id = (int)Execute("INSERT INTO sat_cupom (codigo_pedido, codigo_organizacao, nome_cliente, cpf, valor_total, xml, numero_serie_sat, " +
                "chave_cfe, data_emissao, numero_cupom, tipo_ambiente, situacao) VALUES (@pedido, @organizacao, @cliente, @cpf, @total, @xml, @serie, " +
                "@chave, @emissao, @numero, @ambiente, @situacao)",
                ("@pedido", cupom.CodigoPedido), ("@organizacao", cupom.CodigoOrganizacao), ("@cliente", cupom.NomeCliente), ("@cpf", cupom.CPF),
                ("@total", cupom.ValorTotal), ("@xml", cupom.XML), ("@serie", cupom.NumeroSerieSAT), ("@chave", cupom.ChaveCFe),
                ("@emissao", cupom.DataEmissao), ("@numero", cupom.NumeroCupom), ("@ambiente", cupom.TipoAmbiente), ("@situacao", (int)cupom.Situacao));

        /// <summary>
        /// Changes only the status and cancellation columns of the row with cupom.Id. The original
        /// XML, total and number stay as inserted.
        /// </summary>
        public void UpdateCanceledCupom(SatCupomXml cupom)
            => Execute("UPDATE sat_cupom SET situacao = @situacao, xml_cancelamento = @xml, data_cancelamento = @data WHERE id = @id",
                ("@situacao", (int)cupom.Situacao), ("@xml", cupom.XMLCancelamento), ("@data", cupom.DataCancelamento), ("@id", cupom.Id));

        /// <summary>
        /// Receipts issued from the start of inicio's day to the end of fim's day.
        /// </summary>
        public List<SatCupomListItem> Listar(int organizationId, DateTime inicio, DateTime fim)
            => Query(Colunas + "WHERE codigo_organizacao = @organizacao AND data_emissao >= @inicio AND data_emissao < @fim ORDER BY data_emissao, id",
                Ler<SatCupomListItem>, ("@organizacao", organizationId), ("@inicio", inicio.Date), ("@fim", fim.Date.AddDays(1)));

        /// <summary>
        /// The latest receipt with this number, or null.
        /// </summary>
        public SatCupomXml ObterPorNumero(int organizationId, int numeroCupom)
            => Query(Colunas + "WHERE codigo_organizacao = @organizacao AND numero_cupom = @numero ORDER BY id DESC LIMIT 1",
                Ler<SatCupomXml>, ("@organizacao", organizationId), ("@numero", numeroCupom)).FirstOrDefault();

        /// <summary>
        /// One mapper serves both row types, since SatCupomListItem adds nothing to SatCupomXml.
        /// Only the name, CPF, cancellation XML and cancellation date are checked for NULL. Both
        /// XML columns are taken as raw byte arrays.
        /// </summary>
        private static T Ler<T>(MySqlDataReader r) where T : SatCupomXml, new() => new T
        {
            Id = r.GetInt32(0),
            CodigoPedido = r.GetInt32(1),
            CodigoOrganizacao = r.GetInt32(2),
            NomeCliente = r.IsDBNull(3) ? null : r.GetString(3),
            CPF = r.IsDBNull(4) ? null : r.GetString(4),
            ValorTotal = r.GetDecimal(5),
            XML = (byte[])r[6],
            NumeroSerieSAT = r.GetInt32(7),
            ChaveCFe = r.GetString(8),
            DataEmissao = r.GetDateTime(9),
            NumeroCupom = r.GetInt32(10),
            TipoAmbiente = r.GetInt32(11),
            Situacao = (SituacoesCupomSAT)r.GetInt32(12),
            XMLCancelamento = r.IsDBNull(13) ? null : (byte[])r[13],
            DataCancelamento = r.IsDBNull(14) ? (DateTime?)null : r.GetDateTime(14)
        };
    }
}
