/*
 * Reads the organization's historical or daily sale summaries and posts them as JSON to the
 * sales/summary endpoint. Both public methods return false without logging in when there is
 * nothing to send. Otherwise they return whether SendSummary got a successful response.
 */
using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.FileManager;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace Fenbenix.SolviVel.WinService
{
    public class SaleSummaryService : FenbenixServiceBase, ISaleSummaryService
    {
        public SaleSummaryService(Manager fileManager, OrganizationDAO organizationService)
            : base(fileManager, organizationService)
        {

        }

        public bool SummarizeHistory()
        {
            var organizationId = GetOrganizationId();
            var history = _organizationService.GetHistorySaleSummary(organizationId);
            // && short-circuits, so an empty history skips both the login and the request.
            return history.Any() && SendSummary(organizationId, history);
        }

        public bool SummarizeDaily()
        {
            var organizationId = GetOrganizationId();
            var daySummary = _organizationService.GetDaySaleSummary(organizationId);
            return daySummary.Any() && SendSummary(organizationId, daySummary);
        }        

        private bool SendSummary(int organizationId, IEnumerable<DataAccess.SaleSummary> summary)
        {
            // Each send logs in again to get a bearer token; a null or empty token returns false
            // with no request.
            var token = Login(organizationId);
            if (string.IsNullOrEmpty(token))
                return false;

            var jsonRequest = Newtonsoft.Json.JsonConvert.SerializeObject(summary);
            var request = new HttpRequestMessage(HttpMethod.Post, "sales/summary");
            request.Headers.Add("Authorization", $"Bearer {token}");
            request.Content = new StringContent(jsonRequest, Encoding.UTF8, "application/json");
            var response = _client.SendAsync(request).Result;

            if (response.IsSuccessStatusCode)
                _logger.WriteEntry($"Sucesso ao enviar {summary.Count()} item(s)", EventLogEntryType.Information);
            else
                LogServiceError("Erro ao enviar resumo", response);

            return response.IsSuccessStatusCode;
        }
    }
}
