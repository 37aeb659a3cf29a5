/*
 * Holds one row of report data as seven string properties, each a plain get/set over its own
 * private field. It has the same fields as RP_BUY_Order except 损耗, 单价 and 金额, and 数量 comes before
 * 单位.
 */
namespace WindowsFormsApplication1.Report
{
    public class RP_BUY_Request
    {
        private string _货品编码;
        private string _货品名称;
        private string _规格;
        /// <summary>
        /// _数量 stays as text, so a value such as "10" is never parsed or checked here.
        /// </summary>
        private string _数量;
        private string _单位;
        private string _到货日期;
        private string _备注;
        public string 货品编码
        {
            get { return _货品编码; }
            set { _货品编码 = value; }
        }
        public string 货品名称
        {
            get { return _货品名称; }
            set { _货品名称 = value; }
        }
        public string 规格
        {
            get { return _规格; }
            set { _规格 = value; }
        }
        public string 数量
        {
            get { return _数量; }
            set { _数量 = value; }
        }
        public string 单位
        {
            get { return _单位; }
            set { _单位 = value; }
        }
        public string 到货日期
        {
            get { return _到货日期; }
            set { _到货日期 = value; }
        }
        public string 备注
        {
            get { return _备注; }
            set { _备注 = value; }
        }
    }
}
