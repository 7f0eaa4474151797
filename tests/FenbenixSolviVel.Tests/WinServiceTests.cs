/*
 * Tests the Windows service jobs that post sale summaries, clients and financial totals to the
 * central web portal, and that upload backup zips to Azure Blob storage. Each test inserts rows
 * for a new organization. It then runs a service through Servico, which sets a logger and requires
 * CanExecute. A Portal opened on the CentralWebUrl setting records what each endpoint received.
 * Tests check the posted JSON, or that nothing was posted.
 */
using Azure.Storage.Blobs;
using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.FileManager;
using Fenbenix.SolviVel.WinService;
using Fenbenix.SolviVel.WinService.Backup;
using Newtonsoft.Json.Linq;
using PortalWeb;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Fenbenix.SolviVel.Tests
{
    public class WinServiceTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own
        /// organization. _email is read after it is created.
        /// </summary>
        private readonly int _organizacao = Database.NewOrganization();
        private readonly string _email = new Manager().GetOrganizationEmail();

        /// <summary>
        /// The portal is given the email addresses it should know. A different address is used to
        /// make the login fail.
        /// </summary>
        private Portal NovoPortal(params string[] emails)
            => new Portal(ConfigurationManager.AppSettings["CentralWebUrl"], Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), emails);

        private T Servico<T>(T servico) where T : IFenbenixService
        {
            servico.SetLogger(new EventLog("Application", ".", "Fenbenix.SolviVel.Tests"));
            Assert.True(servico.CanExecute());
            return servico;
        }

        private void Inserir(string tabela, string colunas, params (DateTime Data, object Valor)[] linhas)
        {
            foreach (var (data, valor) in linhas)
                Database.Execute($"INSERT INTO {tabela} (codigo_organizacao, {colunas}) VALUES (@o, @d, @v)", ("@o", _organizacao), ("@d", data), ("@v", valor));
        }

        [Fact]
        public void SaleSummariesPostTodayAndEachDayBefore()
        {
            // Two orders today, one yesterday, one three days ago. Nothing is inserted for two
            // days ago.
            Inserir("pedido", "data, valor_total", (DateTime.Now, 30m), (DateTime.Now, 12.5m), (DateTime.Today.AddDays(-1), 20m), (DateTime.Today.AddDays(-3), 7m));
            using (var portal = NovoPortal(_email))
            {
                var servico = Servico(new SaleSummaryService(new Manager(), new OrganizationDAO()));

                Assert.True(servico.SummarizeDaily());
                Assert.True(servico.SummarizeHistory());

                var envios = portal.Recebidos("sales/summary").Select(JArray.Parse).ToList();
                Assert.Equal(2, envios.Count);
                // The daily post holds one summary for today: 2 orders, totalling 30 + 12.5 =
                // 42.5.
                Assert.Equal((2, 42.5m), ((int)envios[0][0]["OrderCount"], (decimal)envios[0][0]["TotalValue"]));
                // The history post lists only the earlier days that have orders, oldest first.
                // Today is left out.
                Assert.Equal(new[] { DateTime.Today.AddDays(-3), DateTime.Today.AddDays(-1) }, envios[1].Select(s => (DateTime)s["Date"]));
            }
        }

        [Fact]
        public void ClientsArePosted()
        {
            // A client with a NULL phone must still be posted.
            Database.Execute("INSERT INTO cliente (codigo_organizacao, nome, telefone) VALUES (@o, 'Ana', '11 99999-0000'), (@o, 'Bruno', NULL)", ("@o", _organizacao));
            using (var portal = NovoPortal(_email))
            {
                Assert.True(Servico(new ClientService(new Manager(), new OrganizationDAO())).UploadClients());

                Assert.Equal(new[] { "Ana", "Bruno" }, JArray.Parse(Assert.Single(portal.Recebidos("clients"))).Select(c => (string)c["Nome"]));
            }
        }

        [Fact]
        public void FinancialSummaryPostsOneTotalPerDay()
        {
            var dia = DateTime.Today.AddDays(-2);
            // Two days ago there are type 1 rows of 100 and 50, a type 2 row of 30, and a type 3
            // row of 1000. Today there is one type 1 row of 10.
            Database.Execute("INSERT INTO lancamento_financeiro (codigo_organizacao, data, tipo, valor) VALUES (@o, @d, 1, 100), (@o, @d, 1, 50), " +
                "(@o, @d, 2, 30), (@o, @d, 3, 1000), (@o, @hoje, 1, 10)", ("@o", _organizacao), ("@d", dia), ("@hoje", DateTime.Today));
            using (var portal = NovoPortal(_email))
            {
                Assert.True(Servico(new FinancialSummaryService(new Manager(), new OrganizationDAO())).SummarizeData());

                var resumo = JArray.Parse(Assert.Single(portal.Recebidos("financial/summary")));
                // Billing is the type 1 sum (150) and profit subtracts the type 2 row (150 − 30 =
                // 120). The type 3 row of 1000 appears in neither. Today gives 10 and 10.
                Assert.Equal(new[] { (dia, 150m, 120m), (DateTime.Today, 10m, 10m) },
                    resumo.Select(r => ((DateTime)r["Date"], (decimal)r["BillingValue"], (decimal)r["ProfitValue"])));
            }
        }

        [Fact]
        public void NothingToSendPostsNothingAndDoesNotSignIn()
        {
            using (var portal = NovoPortal(_email))
            {
                // With no rows inserted, both services return false.
                Assert.False(Servico(new SaleSummaryService(new Manager(), new OrganizationDAO())).SummarizeDaily());
                Assert.False(Servico(new FinancialSummaryService(new Manager(), new OrganizationDAO())).SummarizeData());

                // No data means no login call reaches the portal.
                Assert.Empty(portal.Recebidos("account/login"));
            }
        }

        [Fact]
        public void RefusedLoginPostsNothing()
        {
            Inserir("pedido", "data, valor_total", (DateTime.Now, 30m));
            // The portal is given an address other than the organization's email.
            using (var portal = NovoPortal("outra@organizacao.com"))
            {
                Assert.False(Servico(new SaleSummaryService(new Manager(), new OrganizationDAO())).SummarizeDaily());

                // Exactly one login attempt is made, and the summary is never posted after it.
                Assert.Single(portal.Recebidos("account/login"));
                Assert.Empty(portal.Recebidos("sales/summary"));
            }
        }

        [Fact]
        public void BackupZipsAreUploadedAndRemoved()
        {
            var backups = new BackupFileManager();
            // Two backup paths are created for the organization, and each file gets content unique
            // to its name.
            var zips = new[] { backups.CreateNewBackupFilePath(_organizacao), backups.CreateNewBackupFilePath(_organizacao) };
            foreach (var zip in zips)
                File.WriteAllText(zip, "conteúdo de " + Path.GetFileName(zip));

            Servico(new AzureBackupService(new Manager(), new OrganizationDAO(), backups)).UploadBackupFiles();

            // The container name is the public constant of AzureBackupService, so the test reads
            // from the same container that was written.
            var container = new BlobContainerClient(ConfigurationManager.ConnectionStrings["AzureStorage"].ConnectionString, AzureBackupService.ContainerName);
            foreach (var zip in zips)
            {
                Assert.False(File.Exists(zip));
                // Blobs are named "{organization}/{file name}". The local zip must be gone after
                // the upload.
                var blob = container.GetBlobClient($"{_organizacao}/{Path.GetFileName(zip)}");
                Assert.Equal("conteúdo de " + Path.GetFileName(zip), blob.DownloadContent().Value.Content.ToString());
            }
        }
    }
}
