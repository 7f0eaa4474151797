/*
 * Windows service that, every three hours while it runs, asks the injected backup service to
 * upload backup files. The constructor sets up a repeating timer, and OnStart and OnStop only
 * start and stop it. Each tick writes start and end log entries around the upload, and the upload
 * runs only when the backup service reports it can execute.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using System.Timers;

namespace Fenbenix.SolviVel.WinService.Backup
{
    partial class BackupService : WindowsServiceBase
    {
        private readonly AzureBackupService _service;
        private readonly Timer _uploadTimer;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();            
            // 
            // BackupService
            // 
            this.ServiceName = "Fenbenix.SolviVel.BackupService";
        }

        #endregion

        public BackupService(AzureBackupService service)
        {
            _service = service;
            _uploadTimer = new Timer();
            _uploadTimer.Elapsed += UploadTimerTick;
            // Three hours is 10,800,000 ms. The timer repeats, so the first upload happens three
            // hours after start, not at start.
            _uploadTimer.Interval = TimeSpan.FromHours(3).TotalMilliseconds;

            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            _uploadTimer.Start();
        }

        protected override void OnStop()
        {
            _uploadTimer.Stop();
        }

        private void UploadTimerTick(object sender, ElapsedEventArgs e)
        {
            LogInfo("Iniciando upload dos arquivos de backup");
            try
            {
                // The logger is handed over on every tick, before CanExecute is called, so the
                // backup service writes to this service's event log.
                _service.SetLogger(EventLog);
                if (_service.CanExecute())
                {
                    _service.UploadBackupFiles();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                // After logging, the exception is rethrown, so a failed run never writes the
                // closing log entry.
                throw;
            }
            LogInfo("Fim do upload dos arquivos de backup");
        }
    }
}
