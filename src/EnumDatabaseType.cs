/*
 * Four lowercase const strings naming database kinds, baked into callers when compiled.
 */
namespace WindowsFormsApplication1
{
    public class EnumDatabaseType
    {
        public const string MsSql = "mssql";
        public const string Oracle = "oracle";
        public const string Access = "access";
        public const string MySql = "mysql";
    }
} // EOF
