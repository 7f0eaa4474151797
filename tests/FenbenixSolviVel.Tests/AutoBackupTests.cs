/*
 * Tests the automatic backup dialog against the test database. The first test creates a new
 * organization, runs the dialog, and expects OK. It then expects exactly one zip named after the
 * organization id, holding one .sql entry with the same base name that contains the table's
 * creation and the new row, and no temporary file left behind. The second test sets an e-mail that
 * matches no organization and expects Abort with the backup folder's file count unchanged.
 */
using Fenbenix.SolviVel.Backup;
using Fenbenix.SolviVel.FileManager;
using Ionic.Zip;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Fenbenix.SolviVel.Tests
{
    public class AutoBackupTests
    {
        private readonly string _pasta = new BackupFileManager().BackupFolder;

        private string[] Zips(int organizacao) => Directory.Exists(_pasta) ? Directory.GetFiles(_pasta, organizacao + "_*.zip") : new string[0];

        private static string[] Temporarios() => Directory.GetFiles(Path.GetTempPath(), "*.tmp");

        [Fact]
        public void BackupZipsTheWholeDatabaseAndClosesWithOk()
        {
            var id = Database.NewOrganization();
            // The temporary files are listed before the backup so that only files created during
            // it are checked at the end.
            var temporarios = Temporarios();

            using (var dialog = new AutoBackup())
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());

            // Single only holds because each test run inserts a new organization id, so zips from
            // earlier runs never match the id_*.zip pattern.
            var zip = Assert.Single(Zips(id));
            using (var arquivo = ZipFile.Read(zip))
            {
                var entrada = Assert.Single(arquivo.Entries);
                Assert.Equal(Path.GetFileNameWithoutExtension(zip) + ".sql", entrada.FileName);
                using (var leitor = new StreamReader(entrada.OpenReader()))
                {
                    var sql = leitor.ReadToEnd();
                    Assert.Contains("CREATE TABLE IF NOT EXISTS `organizacao`", sql);
                    Assert.Contains($"({id},'Teste',", sql);
                }
            }
            Assert.Empty(Temporarios().Except(temporarios));
        }

        [Fact]
        public void UnknownOrganizationAbortsWithoutZip()
        {
            Database.UseEmail($"{Guid.NewGuid():N}@ninguem.com");
            // An unknown organization has no id to filter on, so every file in the folder is
            // counted.
            var zips = Directory.Exists(_pasta) ? Directory.GetFiles(_pasta).Length : 0;

            using (var dialog = new AutoBackup())
                Assert.Equal(DialogResult.Abort, dialog.ShowDialog());

            Assert.Equal(zips, Directory.Exists(_pasta) ? Directory.GetFiles(_pasta).Length : 0);
        }
    }
}
