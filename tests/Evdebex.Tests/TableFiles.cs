using System.IO;
using Evdebex.Xml;
using Xunit;

// The tables are process-wide singletons, so tests that load them run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evdebex.Tests
{
    /// <summary>
    /// Writes a table's XML to a file and loads it through the table core, as the game does.
    /// </summary>
    internal static class TableFiles
    {
        private static readonly string folder = Directory.CreateTempSubdirectory("evdebex-tests").FullName;

        public static string Write(string fileName, string xml)
        {
            string path = Path.Combine(folder, fileName);
            File.WriteAllText(path, xml);
            return path;
        }

        /// <summary>
        /// Releases the table, then loads xml from a file named after the table's root element.
        /// </summary>
        public static bool TryLoad<TKey, TValue, TContainer, TTable>(BaseTable<TKey, TValue, TContainer, TTable> table, string xml, out string message, UsingFlags side = UsingFlags.Server, bool checkValidity = false)
            where TTable : BaseTable<TKey, TValue, TContainer, TTable>, new()
        {
            table.Release();
            message = null;
            return table.Load(Write(typeof(TTable).Name + ".xml", xml), side, ref message, checkValidity);
        }

        /// <summary>
        /// Loads and asserts success; returns the build message.
        /// </summary>
        public static string Load<TKey, TValue, TContainer, TTable>(BaseTable<TKey, TValue, TContainer, TTable> table, string xml, UsingFlags side = UsingFlags.Server, bool checkValidity = false)
            where TTable : BaseTable<TKey, TValue, TContainer, TTable>, new()
        {
            string message;
            Assert.True(TryLoad(table, xml, out message, side, checkValidity), message);
            return message;
        }
    }
}
