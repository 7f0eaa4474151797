using System.Configuration;

namespace Fenbenix.SolviVel.DataAccess
{
    /// <summary>
    /// Reads the connection string named "SolviVel" from the host program's .config.
    /// </summary>
    public class Connector
    {
        public const string ConnectionName = "SolviVel";

        public string GetConnection() => ConfigurationManager.ConnectionStrings[ConnectionName].ConnectionString;
    }
}
