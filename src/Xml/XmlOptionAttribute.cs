using System;

namespace Evdebex.Xml
{
    /// <summary>
    /// The sides that load a table.
    /// </summary>
    [Flags]
    public enum UsingFlags
    {
        Client = 1,
        Server = 2,
        All = Client | Server,
    }

    /// <summary>
    /// Put on a container class: names the sides whose BaseTable.Load reads its XML.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class XmlOptionAttribute : Attribute
    {
        public UsingFlags Flags { get; private set; }

        public XmlOptionAttribute(UsingFlags flags)
        {
            Flags = flags;
        }
    }

    public static class XmlUtil
    {
        public static bool IsValidString(string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }
}
