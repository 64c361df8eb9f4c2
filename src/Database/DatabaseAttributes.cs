using System;

namespace Evdebex.Database
{
    /// <summary>
    /// Marks a row class filled from a database result.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DatabaseResultAttribute : Attribute
    {
    }

    /// <summary>
    /// Maps a member to the result column at the given ordinal.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DatabaseColumnAttribute : Attribute
    {
        public int Ordinal { get; private set; }

        public DatabaseColumnAttribute(int ordinal)
        {
            Ordinal = ordinal;
        }
    }

    /// <summary>
    /// Marks a member that is also kept in the database.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DatabaseUsingAttribute : Attribute
    {
    }
}
