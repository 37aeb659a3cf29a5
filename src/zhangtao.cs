/*
 * Abstract holder of three mutable static strings shared process-wide, initially empty.
 */
namespace WindowsFormsApplication1
{
    public abstract class ZHANGTAO
    {
        public static string connectionString = "";
        public static string corName = "";
        public static string corRealName = "";
    }
}
