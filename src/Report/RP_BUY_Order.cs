/*
 * Holds one row of report data as ten string properties, each a plain get/set over its own private
 * field, with no validation, conversion or computed values. Every field starts as null until a
 * caller assigns it.
 */
namespace WindowsFormsApplication1.Report
{
    public class RP_BUY_Order
    {
        private string _货品编码;
        private string _货品名称;
        private string _规格;
        private string _单位;
        /// <summary>
        /// _数量, _单价 and _金额 are all strings, so nothing here ties them together by arithmetic; a
        /// caller that sets 数量 and 单价 must also set 金额 itself.
        /// </summary>
        private string _数量;
        private string _损耗;
        private string _单价;
        private string _金额;
        /// <summary>
        /// _到货日期 is stored as text rather than DateTime, so its format is whatever the caller
        /// writes.
        /// </summary>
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
        public string 单位
        {
            get { return _单位; }
            set { _单位 = value; }
        }
        public string 数量
        {
            get { return _数量; }
            set { _数量 = value; }
        }
        public string 损耗
        {
            get { return _损耗; }
            set { _损耗 = value; }
        }
        public string 单价
        {
            get { return _单价; }
            set { _单价 = value; }
        }
        public string 金额
        {
            get { return _金额; }
            set { _金额 = value; }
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
