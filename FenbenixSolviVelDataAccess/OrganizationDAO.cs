using System.Linq;

namespace Fenbenix.SolviVel.DataAccess
{
    public class OrganizationDAO : DAOBase
    {
        /// <summary>
        /// Returns null when no organization has this e-mail.
        /// </summary>
        public Organization GetOrganization(string email)
            => Query("SELECT id, nome, email FROM organizacao WHERE email = @email",
                r => new Organization { Id = r.GetInt32(0), Nome = r.GetString(1), Email = r.GetString(2) },
                ("@email", email)).FirstOrDefault();
    }
}
