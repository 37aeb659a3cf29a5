/*
 * Every field is a string, so each quantity, price and amount must be turned into text before it
 * is set, and the report gets that text as it is.
 */
namespace WindowsFormsApplication1.Report
{
    /// <summary>
    /// 库存类单据打印的一行(退货单、子料清单共用): 属性名即报表字段名
    /// </summary>
    public class RP_Stock_All
    {
        public string 货品编码 { get; set; }
        public string 货品名称 { get; set; }
        public string 规格 { get; set; }
        public string 单位 { get; set; }
        public string 数量1 { get; set; }
        public string 数量2 { get; set; }
        public string 单价 { get; set; }
        public string 金额 { get; set; }
        public string 备注 { get; set; }
    }
}
