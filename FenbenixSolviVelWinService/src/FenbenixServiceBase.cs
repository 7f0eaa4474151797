using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.FileManager;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Net.Http;
using System.Text;

namespace Fenbenix.SolviVel.WinService
{
    /// <summary>
    /// Base of the jobs that talk to the central web portal, whose URL is the CentralWebUrl setting.
    /// </summary>
    public abstract class FenbenixServiceBase : IFenbenixService
    {
        protected readonly Manager _fileManager;
        protected readonly OrganizationDAO _organizationService;
        protected readonly HttpClient _client;
        protected EventLog _logger;

        protected FenbenixServiceBase(Manager fileManager, OrganizationDAO organizationService)
        {
            _fileManager = fileManager;
            _organizationService = organizationService;
            // Relative paths such as "sales/summary" keep the portal's path only after a final '/'.
            _client = new HttpClient { BaseAddress = new Uri(ConfigurationManager.AppSettings["CentralWebUrl"].TrimEnd('/') + "/") };
        }

        public void SetLogger(EventLog logger) => _logger = logger;

        /// <summary>
        /// True only when the local file names an organization that the database holds.
        /// </summary>
        public bool CanExecute() => _organizationService.GetOrganization(_fileManager.GetOrganizationEmail()) != null;

        protected int GetOrganizationId() => _organizationService.GetOrganization(_fileManager.GetOrganizationEmail()).Id;

        /// <summary>
        /// Signs the organization in at the portal; returns its bearer token, or null when refused.
        /// </summary>
        protected string Login(int organizationId)
        {
            var jsonRequest = JsonConvert.SerializeObject(new { OrganizationId = organizationId, Email = _fileManager.GetOrganizationEmail() });
            var response = _client.PostAsync("account/login", new StringContent(jsonRequest, Encoding.UTF8, "application/json")).Result;
            if (!response.IsSuccessStatusCode)
            {
                LogServiceError("Erro ao efetuar login na central web", response);
                return null;
            }
            return JObject.Parse(response.Content.ReadAsStringAsync().Result).Value<string>("token");
        }

        protected void LogServiceError(string message, HttpResponseMessage response)
        {
            _logger.WriteEntry($"{message}. Status: {(int)response.StatusCode} {response.StatusCode}. Resposta: {response.Content.ReadAsStringAsync().Result}",
                EventLogEntryType.Error);
        }
    }
}
