/*
 * Reads and saves an organization's fiscal settings, one row of configuracao_fiscal per
 * codigo_organizacao. Both methods use the same four columns, so a read after a save returns what
 * was saved, with nulls turned into empty strings.
 */
using Fenbenix.SolviVel.DataAccess.DTO;
using System.Linq;

namespace Fenbenix.SolviVel.DataAccess.DAO
{
    public class ConfiguracaoFiscalDAO : DAOBase
    {
        /// <summary>
        /// Returns null when the organization has no fiscal settings yet.
        /// </summary>
        public ConfiguracaoFiscalEmpresa GetConfiguracaoFiscal(int organizationId)
            => Query("SELECT codigo_organizacao, cnpj, inscricao_estadual, assinatura_ac_sat FROM configuracao_fiscal WHERE codigo_organizacao = @organizacao",
                r => new ConfiguracaoFiscalEmpresa
                {
                    CodigoOrganizacao = r.GetInt32(0),
                    CNPJ = r.GetString(1),
                    InscricaoEstadual = r.GetString(2),
                    AssinaturaAC_SAT = r.GetString(3)
                }, ("@organizacao", organizationId)).FirstOrDefault();

        /// <summary>
        /// MySQL's ON DUPLICATE KEY UPDATE makes this an upsert. The first save for an organization
        /// inserts a row. A later save overwrites the other three columns. Null properties are sent
        /// as empty strings.
        /// </summary>
        public void SalvarConfiguracaoFiscal(ConfiguracaoFiscalEmpresa configuracao)
            => Execute("INSERT INTO configuracao_fiscal (codigo_organizacao, cnpj, inscricao_estadual, assinatura_ac_sat) VALUES (@organizacao, @cnpj, @ie, @assinatura) " +
                "ON DUPLICATE KEY UPDATE cnpj = @cnpj, inscricao_estadual = @ie, assinatura_ac_sat = @assinatura",
                ("@organizacao", configuracao.CodigoOrganizacao), ("@cnpj", configuracao.CNPJ ?? string.Empty),
                ("@ie", configuracao.InscricaoEstadual ?? string.Empty), ("@assinatura", configuracao.AssinaturaAC_SAT ?? string.Empty));
    }
}
