/*
 * Builds a per-date financial summary of the organization's entries and posts it as JSON to the
 * financial/summary endpoint. SummarizeData reads the entries and returns false without logging in
 * when there are none. Otherwise it groups them by date and passes the lazily built summaries to
 * SendSummary, which logs in, posts them and returns whether the response status was successful.
 */
using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.FileManager;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace Fenbenix.SolviVel.WinService
{
    public class FinancialSummaryService : FenbenixServiceBase, IFinancialSummaryService
    {
        public FinancialSummaryService(Manager fileManager, OrganizationDAO organizationService)
            : base(fileManager, organizationService)
        {

        }

        public bool SummarizeData()
        {
            var organizationId = GetOrganizationId();
            var lancamentos = _organizationService.GetFinancialSummary(organizationId);
            if (lancamentos.Any())
            {
                // For each date, billing is the sum of Entrada values and profit is Entrada minus
                // Saida; entries of any other type count toward neither. Example: entries of 100
                // and 50 in and 30 out on one date give BillingValue 150 and ProfitValue 120.
                var summary = lancamentos.GroupBy(p => p.Data)
                    .Select(p =>
                    {
                        var entrada = p.Where(x => x.Tipo == TipoLancamentoEnum.Entrada).Sum(x => x.Valor);
                        var saida = p.Where(x => x.Tipo == TipoLancamentoEnum.Saida).Sum(x => x.Valor);
                        var ganho = entrada - saida;

                        var result = new DataAccess.FinancialSummary
                        {
                            BillingValue = entrada,
                            ProfitValue = ganho,
                            Date = p.First().Data
                        };
                        return result;
                    });
                return SendSummary(organizationId, summary);
            }
            return false;
        }

        private bool SendSummary(int organizationId, IEnumerable<DataAccess.FinancialSummary> summary)
        {
            var token = Login(organizationId);
            // A null or empty token ends the send with false before any request is built.
            if (string.IsNullOrEmpty(token))
                return false;

            var jsonRequest = Newtonsoft.Json.JsonConvert.SerializeObject(summary);
            var request = new HttpRequestMessage(HttpMethod.Post, "financial/summary");
            request.Headers.Add("Authorization", $"Bearer {token}");
            request.Content = new StringContent(jsonRequest, Encoding.UTF8, "application/json");
            // .Result blocks the timer thread until the response arrives. A non-success status
            // does not throw; it is logged and returned as false.
            var response = _client.SendAsync(request).Result;

            if (response.IsSuccessStatusCode)
                _logger.WriteEntry("Sucesso ao enviar resumo", EventLogEntryType.Information);
            else
                LogServiceError("Erro ao enviar resumo", response);

            return response.IsSuccessStatusCode;
        }
    }
}
