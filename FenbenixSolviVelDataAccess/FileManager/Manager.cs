using System;
using System.IO;

namespace Fenbenix.SolviVel.FileManager
{
    /// <summary>
    /// Local files kept beside the program.
    /// </summary>
    public class Manager
    {
        public const string OrganizationFileName = "organizacao.txt";

        /// <summary>
        /// The e-mail of the organization this computer belongs to, or null when the file is missing.
        /// </summary>
        public string GetOrganizationEmail()
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, OrganizationFileName);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }
    }
}
