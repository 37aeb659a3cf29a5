/*
 * Plain data holder of six settable string properties; even the quantity 本次退货 is kept as text, not
 * as a number.
 */
namespace WindowsFormsApplication1.Report
{
    /// <summary>
    /// 销售退货单打印的一行: 属性名即报表字段名
    /// </summary>
    public class RP_SA_Back
    {
        public string 货品编码 { get; set; }
        public string 货品名称 { get; set; }
        public string 规格 { get; set; }
        public string 单位 { get; set; }
        public string 本次退货 { get; set; }
        public string 备注 { get; set; }
    }
}
