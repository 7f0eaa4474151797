/*
 * Windows service that runs four independent repeating timers, each driving one upload job: the
 * historical sales summary every two hours, the daily sales summary every ten minutes, clients
 * every 55 minutes and the financial summary every two hours. The history and daily ticks share
 * one sale summary service, while the clients and financial jobs each have their own service.
 * Every tick follows the same pattern: log the start, pass this service's event log to the
 * service, run the job only if CanExecute is true, then log the end.
 */
using Fenbenix.SolviVel.DataAccess;
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Timers;

namespace Fenbenix.SolviVel.WinService
{
    public partial class CentralWebService : WindowsServiceBase
    {
        private readonly Timer _historyTimer;
        private readonly Timer _dayTimer;
        private readonly Timer _clientsTimer;
        private readonly Timer _financialTimer;
        private readonly ISaleSummaryService _service;
        private readonly IClientService _clientService;
        private readonly IFinancialSummaryService _financialService;

        public CentralWebService(ISaleSummaryService service,
            IClientService clientService,
            IFinancialSummaryService financialService)
        {
            _service = service;
            _clientService = clientService;
            _financialService = financialService;
            // Here the timers only get their handlers and intervals, and none fires until OnStart.
            // Each one first fires one interval after it starts; for example, the daily job runs
            // ten minutes (600,000 ms) after start.
            _historyTimer = new Timer();
            _historyTimer.Elapsed += HistoryTimerTick;
            _historyTimer.Interval = TimeSpan.FromHours(2).TotalMilliseconds;

            _dayTimer = new Timer();
            _dayTimer.Elapsed += DayTimerTick;
            _dayTimer.Interval = TimeSpan.FromMinutes(10).TotalMilliseconds;

            _clientsTimer = new Timer();
            _clientsTimer.Elapsed += ClientsTimerTick;
            _clientsTimer.Interval = TimeSpan.FromMinutes(55).TotalMilliseconds;

            _financialTimer = new Timer();
            _financialTimer.Elapsed += FinancialTimerTick;
            _financialTimer.Interval = TimeSpan.FromHours(2).TotalMilliseconds;

            InitializeComponent();
        }

        /// <summary>
        /// Each timer repeats on its own, so ticks from different timers can run at the same time
        /// on pool threads. This includes the history and daily ticks, which share _service.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            _historyTimer.Start();
            _dayTimer.Start();
            _clientsTimer.Start();
            _financialTimer.Start();
        }

        protected override void OnStop()
        {
            // Stop prevents new ticks but does not interrupt a tick that is already running.
            _dayTimer.Stop();
            _historyTimer.Stop();
            _clientsTimer.Stop();
            _financialTimer.Stop();
        }

        private void HistoryTimerTick(object source, ElapsedEventArgs e)
        {
            LogInfo("Iniciando resumo histórico");
            try
            {
                _service.SetLogger(EventLog);
                if (_service.CanExecute())
                {
                    // The boolean returned by the job is ignored, so a false result still writes
                    // the end entry; only an exception, which is logged and rethrown, skips it.
                    _service.SummarizeHistory();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            LogInfo("Fim do resumo histórico");
        }

        private void DayTimerTick(object source, ElapsedEventArgs e)
        {
            LogInfo("Iniciando resumo diário");
            try
            {
                _service.SetLogger(EventLog);
                if (_service.CanExecute())
                {
                    _service.SummarizeDaily();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            LogInfo("Fim do resumo diário");
        }

        private void ClientsTimerTick(object sender, ElapsedEventArgs e)
        {
            LogInfo("Iniciando upload de clientes");
            try
            {
                _clientService.SetLogger(EventLog);
                if (_clientService.CanExecute())
                {
                    _clientService.UploadClients();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            LogInfo("Fim do upload de clientes");
        }

        private void FinancialTimerTick(object sender, ElapsedEventArgs e)
        {
            LogInfo("Iniciando upload do resumo financeiro");
            try
            {
                _financialService.SetLogger(EventLog);
                if (_financialService.CanExecute())
                {
                    _financialService.SummarizeData();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            LogInfo("Fim do upload de resumo financeiro");
        }
    }
}
