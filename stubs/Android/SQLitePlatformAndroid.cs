// Stand-in for SQLite.Net-PCL's Android platform (not served): the replacement in stubs/SQLite.Net
// needs nothing from it.
namespace SQLite.Net.Platform.XamarinAndroid
{
    /// <summary>Stand-in for SQLite.Net-PCL's Android platform; the replacement needs nothing from it.</summary>
    public class SQLitePlatformAndroid : SQLite.Net.Interop.ISQLitePlatform
    {
    }
}
