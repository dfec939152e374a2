// Stand-in for SQLite.Net-PCL's attributes (the library is not served): the mapping they drive is
// this replacement's own, in SQLiteConnectionWithLock.
using System;

namespace SQLite.Net.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NotNullAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute
    {
    }
}

namespace SQLite.Net.Interop
{
    /// <summary>
    /// The platform a connection runs on; this replacement needs nothing from it.
    /// </summary>
    public interface ISQLitePlatform
    {
    }
}
