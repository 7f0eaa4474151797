using Azure.Storage.Blobs;
using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.FileManager;
using System.Configuration;
using System.Diagnostics;
using System.IO;

namespace Fenbenix.SolviVel.WinService.Backup
{
    /// <summary>
    /// Uploads the backup zips to the blob container "backups" of the AzureStorage connection
    /// string, then deletes each local file it uploaded.
    /// </summary>
    public class AzureBackupService : FenbenixServiceBase
    {
        public const string ContainerName = "backups";

        private readonly BackupFileManager _backupFileManager;

        public AzureBackupService(Manager fileManager, OrganizationDAO organizationService, BackupFileManager backupFileManager)
            : base(fileManager, organizationService)
        {
            _backupFileManager = backupFileManager;
        }

        /// <summary>
        /// Each blob is named "organization/file name". A failed upload throws and keeps that file
        /// and the ones after it for the next run.
        /// </summary>
        public void UploadBackupFiles()
        {
            if (!Directory.Exists(_backupFileManager.BackupFolder))
                return;

            var organizationId = GetOrganizationId();
            var container = new BlobContainerClient(ConfigurationManager.ConnectionStrings["AzureStorage"].ConnectionString, ContainerName);
            container.CreateIfNotExists();
            foreach (var file in Directory.GetFiles(_backupFileManager.BackupFolder, "*.zip"))
            {
                var blobName = $"{organizationId}/{Path.GetFileName(file)}";
                container.GetBlobClient(blobName).Upload(file, true);
                File.Delete(file);
                _logger.WriteEntry($"Backup {blobName} enviado", EventLogEntryType.Information);
            }
        }
    }
}
