/*
 * Starts the Windows service process. One Manager and one OrganizationDAO are shared by every job.
 * The three portal jobs go into CentralWebService and the Azure upload job into BackupService, and
 * ServiceBase.Run hosts both.
 */
using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.FileManager;
using Fenbenix.SolviVel.WinService.Backup;
using System.ServiceProcess;

namespace Fenbenix.SolviVel.WinService
{
    internal static class Program
    {
        /// <summary>
        /// Hands both services to the service control manager (mono-service picks one by name).
        /// </summary>
        private static void Main()
        {
            var fileManager = new Manager();
            var organizationService = new OrganizationDAO();

            ServiceBase.Run(new ServiceBase[]
            {
                new CentralWebService(new SaleSummaryService(fileManager, organizationService),
                    new ClientService(fileManager, organizationService),
                    new FinancialSummaryService(fileManager, organizationService)),
                new BackupService(new AzureBackupService(fileManager, organizationService, new BackupFileManager()))
            });
        }
    }
}
