using System;
using System.IO;

namespace Fenbenix.SolviVel.FileManager
{
    public class BackupFileManager
    {
        public string BackupFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup");

        /// <summary>
        /// Creates the backup folder when missing; the name holds the organization, the time and a
        /// GUID, so two calls never give the same path.
        /// </summary>
        public string CreateNewBackupFilePath(int organizationId)
        {
            Directory.CreateDirectory(BackupFolder);
            return Path.Combine(BackupFolder, $"{organizationId}_{DateTime.Now:yyyyMMddHHmmss}_{Guid.NewGuid():N}.zip");
        }
    }
}
