using Fenbenix.SolviVel.Backup;
using System;
using System.Windows.Forms;

namespace BackupExample
{
    /// <summary>
    /// Does the main SolviVel program's part: shows the backup dialog as it closes.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            using (var dialog = new AutoBackup())
                Console.WriteLine(dialog.ShowDialog());
        }
    }
}
