using Fenbenix.SolviVel.DataAccess;
using Fenbenix.SolviVel.FileManager;
using MySqlConnector;
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fenbenix.SolviVel.Tests
{
    /// <summary>
    /// Test data in the MariaDB that scripts/setup.sh prepares; every organization is new.
    /// </summary>
    internal static class Database
    {
        public static long Execute(string sql, params (string, object)[] parametros)
        {
            using (var con = new MySqlConnection(new Connector().GetConnection()))
            using (var cmd = new MySqlCommand(sql, con))
            {
                con.Open();
                foreach (var (nome, valor) in parametros)
                    cmd.Parameters.AddWithValue(nome, valor);
                var resultado = cmd.ExecuteScalar();
                return cmd.LastInsertedId > 0 ? cmd.LastInsertedId : Convert.ToInt64(resultado ?? 0L);
            }
        }

        /// <summary>
        /// Inserts an organization and names it in the local file, as the installer does.
        /// </summary>
        public static int NewOrganization()
        {
            var email = $"{Guid.NewGuid():N}@teste.com";
            var id = (int)Execute("INSERT INTO organizacao (nome, email) VALUES ('Teste', @e)", ("@e", email));
            UseEmail(email);
            return id;
        }

        public static void UseEmail(string email)
            => File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Manager.OrganizationFileName), email);
    }
}
