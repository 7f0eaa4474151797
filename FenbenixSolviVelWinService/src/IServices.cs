using System.Diagnostics;

namespace Fenbenix.SolviVel.WinService
{
    /// <summary>
    /// A job that a service's timer runs: CanExecute tells whether this computer belongs to an
    /// organization.
    /// </summary>
    public interface IFenbenixService
    {
        void SetLogger(EventLog logger);
        bool CanExecute();
    }

    public interface ISaleSummaryService : IFenbenixService
    {
        bool SummarizeHistory();
        bool SummarizeDaily();
    }

    public interface IClientService : IFenbenixService
    {
        bool UploadClients();
    }

    public interface IFinancialSummaryService : IFenbenixService
    {
        bool SummarizeData();
    }
}
