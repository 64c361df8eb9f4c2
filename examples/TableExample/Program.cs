/*
 * Loads the reward and knockout tables and stops at the first one that fails. On failure it writes
 * the collected messages to standard error and returns 1. On success it lists package 100 and the
 * knockout reward for rank 5 of 200 wins, then returns 0.
 */
using System;
using System.IO;
using Evdebex.KnockOutGame;
using Evdebex.Rewards;
using Evdebex.Xml;

namespace TableExample
{
    /// <summary>
    /// Loads two tables from the XML files beside the program, as the client does, and prints one
    /// lookup from each.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            string folder = AppContext.BaseDirectory;
            // Starts as null, and both loads write to it through ref, so on failure it holds every
            // message added so far.
            string message = null;

            // The || short-circuits, so if the reward table fails to load, the knockout table is
            // never attempted.
            if (!RewardTable.Instance.Load(Path.Combine(folder, "RewardTable.xml"), UsingFlags.Client, ref message)
                || !KnockOutGameTable.Instance.Load(Path.Combine(folder, "KnockOutGameTable.xml"), UsingFlags.Client, ref message))
            {
                Console.Error.Write(message);
                return 1;
            }

            Console.WriteLine("Package 100:");
            foreach (RewardItem item in RewardTable.Instance.GetPackageItem(100))
            {
                Console.WriteLine("  {0} {1} x{2}", item.TYPE, item.ID, item.VALUE);
            }

            Console.WriteLine("Knockout rank 5 of 200 wins:");
            foreach (RewardItem item in KnockOutGameTable.Instance.GetRewardItem(5, 200))
            {
                Console.WriteLine("  {0} {1} x{2}", item.TYPE, item.ID, item.VALUE);
            }
            return 0;
        }
    }
}
