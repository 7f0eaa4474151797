/*
 * Sends the organization's client list to the portal as JSON. UploadClients finds the organization
 * through the base class and loads its clients. Only if there are any does SendClients log in for
 * a bearer token and post the whole list in one request, logging the outcome.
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
    public class ClientService : FenbenixServiceBase, IClientService
    {
        public ClientService(Manager fileManager, OrganizationDAO organizationService)
            : base(fileManager, organizationService)
        {

        }

        /// <summary>
        /// Posts all the organization's clients. Returns false, without logging in, when there are
        /// none.
        /// </summary>
        public bool UploadClients()
        {
            var organizationId = GetOrganizationId();
            var clients = _organizationService.GetClients(organizationId).ToList();
            return clients.Any() && SendClients(organizationId, clients);
        }

        private bool SendClients(int organizationId, List<Cliente> clients)
        {
            var token = Login(organizationId);
            // Login logs a refused sign-in itself; an empty or missing token ends here with false
            // and no post.
            if (string.IsNullOrEmpty(token))
                return false;

            var jsonRequest = Newtonsoft.Json.JsonConvert.SerializeObject(clients);
            var request = new HttpRequestMessage(HttpMethod.Post, "clients");
            request.Headers.Add("Authorization", $"Bearer {token}");
            request.Content = new StringContent(jsonRequest, Encoding.UTF8, "application/json");
            // .Result blocks this thread until the response arrives, and the relative "clients"
            // resolves against the portal base address set in the base class.
            var response = _client.SendAsync(request).Result;

            if (response.IsSuccessStatusCode)
                _logger.WriteEntry($"Sucesso ao enviar {clients.Count} cliente(s)", EventLogEntryType.Information);
            else
                LogServiceError("Erro ao enviar clientes", response);

            return response.IsSuccessStatusCode;
        }
    }
}
