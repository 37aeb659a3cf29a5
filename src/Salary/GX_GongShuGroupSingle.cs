namespace WindowsFormsApplication1.Salary
{
    /// <summary>
    /// 群组工数: 与个人工数同一窗口(输入工序编码和数量, 通过 frmSelectGSPC 选择可录工数的排产单),
    /// frmSelectGSPC 按窗口名 GX_GongShuGroupSingle 交回所选排产
    /// </summary>
    public class GX_GongShuGroupSingle : GX_GongShuPersonSingle
    {
        public GX_GongShuGroupSingle()
        {
            this.Name = "GX_GongShuGroupSingle";
            this.Text = "群组工数";
        }
    }
}
