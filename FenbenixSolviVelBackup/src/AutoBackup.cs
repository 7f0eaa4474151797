/*
 * A borderless progress dialog that, once shown, looks up the organization whose email the file
 * manager holds and hands its Id to a background worker. The worker exports the MySQL database to
 * a temporary file, then compresses it into a new backup file for that organization. Each progress
 * report is tagged with a State, so the UI thread can switch the label text when the phase
 * changes. When the worker finishes, the dialog closes with OK only if the export succeeded and
 * nothing threw; otherwise it closes with Abort.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;
using MySqlConnector;
using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.FileManager;

namespace Fenbenix.SolviVel.Backup
{
    public partial class AutoBackup : Form
    {
        /// <summary>
        /// Tags each progress report with its phase. Values start at 1, so the default value 0 of
        /// the _lastState field matches neither member.
        /// </summary>
        private enum State
        {
            Backup = 1,
            Zip = 2,
        }

        /// <summary>
        /// Keeps export and compression off the UI thread. Setting WorkerReportsProgress is
        /// required, or ReportProgress throws.
        /// </summary>
        private readonly BackgroundWorker _worker;

        private readonly Connector _connector;
        private readonly Manager _fileManager;
        private readonly BackupFileManager _backupManager;
        private readonly OrganizationDAO _organizationService;

        /// <summary>
        /// Starts at 0, so the first Backup report always counts as a phase change and sets the
        /// label.
        /// </summary>
        private State _lastState;

        public AutoBackup()
        {
            _connector = new Connector();
            _fileManager = new Manager();
            _backupManager = new BackupFileManager();
            _organizationService = new OrganizationDAO();

            _worker = new BackgroundWorker { WorkerReportsProgress = true };

            _worker.ProgressChanged += OnBackupProgressChanged;
            _worker.DoWork += OnBackup;
            _worker.RunWorkerCompleted += OnBackupCompleted;

            InitializeComponent();
            Shown += OnShown;
        }

        private void OnBackupCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in OnBackup arrives as e.Error. A Result of false from a failed
            // export, or a missing Result, also yields Abort.
            DialogResult = e.Error == null && e.Result as bool? == true ? DialogResult.OK : DialogResult.Abort;
            Close();
        }

        private void OnBackupProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The label is replaced only on a phase change, so repeated reports in one phase
            // update just the bar.
            if (e.UserState is State state)
            {
                if (_lastState != state)
                {
                    ucProgress.StatusText = GetStatusTextFromState(state);
                    ucProgress.Progress = 0;

                    _lastState = state;
                }
            }

            ucProgress.Progress = e.ProgressPercentage;
        }

        private string GetStatusTextFromState(State state)
        {
            switch (state)
            {
                case State.Backup:
                    return "Efetuando backup do banco de dados...";
                case State.Zip:
                    return "Comprimindo arquivo de backup...";
                default:
                    return "Finalizando com segurança...";
            }
        }

        /// <summary>
        /// The lookup runs on the UI thread before any work starts. If no organization is found,
        /// the dialog aborts without attempting a backup.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            string emailEmpresa = _fileManager.GetOrganizationEmail();
            Organization empresa = _organizationService.GetOrganization(emailEmpresa);

            if (empresa != null)
            {
                _worker.RunWorkerAsync(empresa.Id);
            }
            else
            {
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        private void OnBackup(object sender, DoWorkEventArgs e)
        {
            int idEmpresa = (int)e.Argument;

            string backFilePath = _backupManager.CreateNewBackupFilePath(idEmpresa);
            // GetTempFileName creates an empty file on disk, which is why the finally block always
            // checks for it and deletes it.
            string sqlFilePath = Path.GetTempFileName();

            try
            {
                bool backupDatabaseOk = BackupDatabase(sqlFilePath);

                if (backupDatabaseOk)
                {
                    ZipBackupFile(sqlFilePath, backFilePath);
                }

                // Result reflects only the export. A failure while zipping surfaces as an
                // exception, not as false.
                e.Result = backupDatabaseOk;
            }
            finally
            {
                // Runs even when the export or the zip throws, so only the compressed copy
                // remains.
                if (File.Exists(sqlFilePath))
                {
                    File.Delete(sqlFilePath);
                }
            }
        }

        private bool BackupDatabase(string sqlFilePath)
        {
            // Stays false unless ExportCompleted fires without an error.
            bool success = false;

            using (MySqlConnection con = new MySqlConnection(_connector.GetConnection()))
            using (MySqlCommand cmd = con.CreateCommand())
            using (MySqlBackup mb = new MySqlBackup(cmd))
            {
                con.Open();
                mb.Command.CommandTimeout = 60;

                mb.ExportProgressChanged += (_, args) =>
                {
                    int progressPercent = NumberExtensions.GetPercentualProgress(NumberExtensions.GetPercent(args.CurrentRowIndexInAllTables, args.TotalRowsInAllTables));

                    _worker.ReportProgress(progressPercent, State.Backup);
                };

                mb.ExportCompleted += (_, args) =>
                {
                    success = !args.HasError;
                };

                mb.ExportToFile(sqlFilePath);
            }

            return success;
        }

        private void ZipBackupFile(string sqlFilePath, string backFilePath)
        {
            using (ZipFile zip = new ZipFile())
            {
                // The entry name comes from the target path: a path ending in backup1.zip stores
                // the dump as backup1.sql.
                zip.AddFile(sqlFilePath)
                   .FileName = Path.GetFileNameWithoutExtension(backFilePath) + ".sql";

                zip.SaveProgress += (_, e) =>
                {
                    int progressPercent = NumberExtensions.GetPercentualProgress(NumberExtensions.GetPercent(e.BytesTransferred, e.TotalBytesToTransfer));

                    _worker.ReportProgress(progressPercent, State.Zip);
                };

                zip.Save(backFilePath);
            }
        }
    }
}
