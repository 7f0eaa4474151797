using System;
using System.Diagnostics;
using System.ServiceProcess;

namespace Fenbenix.SolviVel.WinService
{
    /// <summary>
    /// A Windows service that writes its progress and errors to its own EventLog.
    /// </summary>
    public class WindowsServiceBase : ServiceBase
    {
        protected void LogError(Exception ex)
        {
            EventLog.WriteEntry("Erro na execução do serviço: " + ex.ToString(), EventLogEntryType.Error);
        }

        protected void LogInfo(string message)
        {
            EventLog.WriteEntry(message, EventLogEntryType.Information);
        }
    }
}
