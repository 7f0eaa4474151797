/*
 * Read-only queries for one organization: finding it by e-mail, per-day order summaries, financial
 * entries and clients. Each query maps its columns by position.
 */
using System.Collections.Generic;
using System.Linq;

namespace Fenbenix.SolviVel.DataAccess
{
    public class OrganizationDAO : DAOBase
    {
        /// <summary>
        /// Returns null when no organization has this e-mail.
        /// </summary>
        public Organization GetOrganization(string email)
            => Query("SELECT id, nome, email FROM organizacao WHERE email = @email",
                r => new Organization { Id = r.GetInt32(0), Nome = r.GetString(1), Email = r.GetString(2) },
                ("@email", email)).FirstOrDefault();

        /// <summary>
        /// One summary a day, for the days before today.
        /// </summary>
        public IEnumerable<SaleSummary> GetHistorySaleSummary(int organizationId) => GetSaleSummary(organizationId, "data < CURDATE()");

        /// <summary>
        /// Today runs from CURDATE() to the next midnight on the database's clock. An order at
        /// 23:59 counts; one at 00:00 the next day does not.
        /// </summary>
        public IEnumerable<SaleSummary> GetDaySaleSummary(int organizationId) => GetSaleSummary(organizationId, "data >= CURDATE() AND data < CURDATE() + INTERVAL 1 DAY");

        /// <summary>
        /// Entries come oldest first, and entries with the same date follow id order.
        /// </summary>
        public IEnumerable<LancamentoFinanceiro> GetFinancialSummary(int organizationId)
            => Query("SELECT data, tipo, valor FROM lancamento_financeiro WHERE codigo_organizacao = @organizacao ORDER BY data, id",
                r => new LancamentoFinanceiro { Data = r.GetDateTime(0), Tipo = (TipoLancamentoEnum)r.GetInt32(1), Valor = r.GetDecimal(2) },
                ("@organizacao", organizationId));

        /// <summary>
        /// Telefone and email may be NULL and come back as null.
        /// </summary>
        public IEnumerable<Cliente> GetClients(int organizationId)
            => Query("SELECT id, nome, telefone, email FROM cliente WHERE codigo_organizacao = @organizacao ORDER BY id",
                r => new Cliente { Id = r.GetInt32(0), Nome = r.GetString(1), Telefone = r.IsDBNull(2) ? null : r.GetString(2), Email = r.IsDBNull(3) ? null : r.GetString(3) },
                ("@organizacao", organizationId));

        /// <summary>
        /// periodo is pasted into the SQL text rather than passed as a parameter; both callers pass
        /// fixed strings. Orders are grouped by calendar day. Two orders of 50 and 30 on one day
        /// give one summary with OrderCount 2 and TotalValue 80. Days without orders give no row.
        /// </summary>
        private IEnumerable<SaleSummary> GetSaleSummary(int organizationId, string periodo)
            => Query($"SELECT DATE(data), COUNT(*), SUM(valor_total) FROM pedido WHERE codigo_organizacao = @organizacao AND {periodo} GROUP BY DATE(data) ORDER BY 1",
                r => new SaleSummary { Date = r.GetDateTime(0), OrderCount = r.GetInt32(1), TotalValue = r.GetDecimal(2) },
                ("@organizacao", organizationId));
    }
}
