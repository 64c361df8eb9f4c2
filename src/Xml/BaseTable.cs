using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Evdebex.Xml
{
    /// <summary>
    /// Core of every *Table: one singleton per table type, holding the rows of one XML file keyed
    /// by TKey. Load reads the file into TContainer and hands it to the table's Build.
    /// </summary>
    public abstract class BaseTable<TKey, TValue, TContainer, TTable>
        where TTable : BaseTable<TKey, TValue, TContainer, TTable>, new()
    {
        protected static Dictionary<TKey, TValue> items = new Dictionary<TKey, TValue>();

        private static TTable _instance;

        public static Dictionary<TKey, TValue> Items { get { return items; } }

        public static TTable Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TTable();
                }
                return _instance;
            }
        }

        public static TTable instance { get { return Instance; } }

        public string XmlFileName { get; private set; }

        public TContainer ContainerInstance { get; private set; }

        /// <summary>
        /// Returns the item, or the default of TValue when the key is absent.
        /// </summary>
        public TValue Get(TKey key)
        {
            TValue value;
            items.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// Reads the XML file into the container and builds the table from it. A container whose
        /// XmlOption does not name the loading side is skipped, leaving the table empty. A file
        /// that fails to deserialize returns false with the cause in message. Earlier items are
        /// not cleared here: call Release before loading again.
        /// </summary>
        public bool Load(string filePath, UsingFlags side, ref string message, bool checkValidity = false)
        {
            XmlFileName = Path.GetFileName(filePath);

            XmlOptionAttribute option = typeof(TContainer).GetCustomAttribute<XmlOptionAttribute>();
            if (option != null && (option.Flags & side) == 0)
            {
                message += string.Format("Build Skipped : {0}\n", XmlFileName);
                return true;
            }

            try
            {
                using (FileStream stream = File.OpenRead(filePath))
                {
                    ContainerInstance = (TContainer)new XmlSerializer(typeof(TContainer)).Deserialize(stream);
                }
            }
            catch (Exception e)
            {
                message += string.Format("Build Failed : {0}\n", XmlFileName);
                for (Exception cause = e; cause != null; cause = cause.InnerException)
                {
                    message += string.Format("  [Cause: {0}]\n", cause.Message);
                }
                return false;
            }

            return Build(ref message, ContainerInstance, checkValidity);
        }

        /// <summary>
        /// Adds each row under its key. A key met twice fails the build with a Duplicate cause,
        /// keeping the rows added before it.
        /// </summary>
        protected bool AddItems<TRow>(ref string message, IEnumerable<TRow> rows, Func<TRow, TKey> keyOf, Func<TRow, TValue> valueOf)
        {
            foreach (TRow row in rows)
            {
                TKey key = keyOf(row);
                if (items.ContainsKey(key))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: id:{0} is Duplicate!]\n", key);
                    return false;
                }
                items.Add(key, valueOf(row));
            }
            return true;
        }

        protected abstract bool Build(ref string message, TContainer container, bool checkValidity);

        public abstract void Release();
    }
}
