using System;

namespace Fenbenix.SolviVel.Backup
{
    public static class NumberExtensions
    {
        /// <summary>
        /// A total of 0 or less, as the zip reports in many of its progress events, gives 0.
        /// </summary>
        public static double GetPercent(this long value, long total) => total > 0 ? value * 100d / total : 0;

        /// <summary>
        /// Truncates and keeps the value within 0..100, the range that ucProgress takes.
        /// </summary>
        public static int GetPercentualProgress(this double percent) => (int)Math.Max(0, Math.Min(100, percent));
    }
}
