/*
 * Edits one sales price record for a product: a lowest and a highest price and five preset prices,
 * each with a remark. A caller may set id (an existing record's 编号) or goodsid (a product code)
 * before the form loads. On Load, initUpdate fills the boxes from the database for either case.
 * getReturn1 can switch the form to another product later, and it sets both id and goodsid. On
 * save, InsertOrUpdate checks the price boxes, then runs an INSERT when id is empty or an UPDATE
 * keyed by id. Closing the form always calls bind on the owning SA_Price.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace WindowsFormsApplication1.Sale
{
    public partial class SA_PriceSingle : Form
    {
        /// <summary>
        /// 编号 of the record being edited. An empty string means a new record. It picks the branch
        /// in initUpdate and chooses INSERT or UPDATE in InsertOrUpdate; getReturn1 can set or
        /// clear it.
        /// </summary>
        public string id = "";
        /// <summary>
        /// Product code written as 存货编码 by the INSERT only. The UPDATE never changes a record's
        /// product.
        /// </summary>
        public string goodsid = "";

        public SA_PriceSingle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. Null is treated as an empty string.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// initUpdate reads id and goodsid, so the caller must set them before the form is shown.
        /// </summary>
        private void SA_PriceSingle_Load(object sender, EventArgs e)
        {
            init();
            initUpdate();
        }

        private void init()
        {

        }

        private void initUpdate()
        {
            // Edit mode. The picker is disabled because the UPDATE does not write 存货编码, so
            // choosing a different product here could not be saved.
            if (id != "")
            {
                btnShow.Enabled = false;
                // The left join starts from the price table. A price row whose product no longer
                // exists still loads; its name and spec then show as empty, because
                // DBNull.ToString() returns "".
                string strSql = string.Format(@" select A.*,B.[货品名称],B.[规格] from [销售_货品价目] as A left join [生产_货品物料] as B on A.[存货编码] = B.[货品编码] where A.编号='{0}' ", SqlEscape(id));
                DataTable dtList = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
                // If no record matches id, every box keeps its designer default of "0.00".
                if (dtList.Rows.Count > 0)
                {
                    txtName.Text = dtList.Rows[0]["货品名称"].ToString();
                    txtType.Text = dtList.Rows[0]["规格"].ToString();
                    txtMinPrice.Text = dtList.Rows[0]["最低售价"].ToString();
                    txtMinRemark.Text = dtList.Rows[0]["最低售价备注"].ToString();
                    txtMaxPrice.Text = dtList.Rows[0]["最高售价"].ToString();
                    txtMaxRemark.Text = dtList.Rows[0]["最高售价备注"].ToString();
                    txtPrice1.Text = dtList.Rows[0]["预设售价1"].ToString();
                    txtPrice1Remark.Text = dtList.Rows[0]["预设售价1备注"].ToString();
                    txtPrice2.Text = dtList.Rows[0]["预设售价2"].ToString();
                    txtPrice2Remark.Text = dtList.Rows[0]["预设售价2备注"].ToString();
                    txtPrice3.Text = dtList.Rows[0]["预设售价3"].ToString();
                    txtPrice3Remark.Text = dtList.Rows[0]["预设售价3备注"].ToString();
                    txtPrice4.Text = dtList.Rows[0]["预设售价4"].ToString();
                    txtPrice4Remark.Text = dtList.Rows[0]["预设售价4备注"].ToString();
                    txtPrice5.Text = dtList.Rows[0]["预设售价5"].ToString();
                    txtPrice5Remark.Text = dtList.Rows[0]["预设售价5备注"].ToString();
                }
                dtList.Dispose();
            }
            else
            {
                // New record for a preset product. Only the name and spec are loaded; the price
                // boxes keep "0.00".
                if (goodsid!="")
                {
                    string strSql = string.Format(@" select [货品编码],[货品名称],[规格] from [生产_货品物料] where [货品编码]='{0}' ", SqlEscape(goodsid));
                    DataTable dtList = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
                    if (dtList.Rows.Count > 0)
                    {
                        txtName.Text = dtList.Rows[0]["货品名称"].ToString();
                        txtType.Text = dtList.Rows[0]["规格"].ToString();
                    }
                }
            }
        }

        private int InsertOrUpdate()
        {
            // The same rule applies to all seven price boxes. A box that is empty or exactly "0"
            // skips the check; anything else must pass isDecimal. The first failure shows its
            // message and returns 0, so nothing is written. For example, "0.00" is not "0", so it
            // is checked, and "1.2.3" fails with this box's message.
            if (txtMinPrice.Text.Trim() != "" && txtMinPrice.Text.Trim() != "0")
            {
                if (!Common.CommonUtil.isDecimal(txtMinPrice.Text.Trim()))
                {
                    MessageBox.Show("最低售价格式错误!");
                    return 0;
                }
            }
            if (txtMaxPrice.Text.Trim() != "" && txtMaxPrice.Text.Trim() != "0")
            {
                if (!Common.CommonUtil.isDecimal(txtMaxPrice.Text.Trim()))
                {
                    MessageBox.Show("最高售价格式错误!");
                    return 0;
                }
            }
            if (txtPrice1.Text.Trim() != "" && txtPrice1.Text.Trim() != "0")
            {
                if (!Common.CommonUtil.isDecimal(txtPrice1.Text.Trim()))
                {
                    MessageBox.Show("预设售价1格式错误!");
                    return 0;
                }
            }
            if (txtPrice2.Text.Trim() != "" && txtPrice2.Text.Trim() != "0")
            {
                if (!Common.CommonUtil.isDecimal(txtPrice2.Text.Trim()))
                {
                    MessageBox.Show("预设售价2格式错误!");
                    return 0;
                }
            }
            if (txtPrice3.Text.Trim() != "" && txtPrice3.Text.Trim() != "0")
            {
                if (!Common.CommonUtil.isDecimal(txtPrice3.Text.Trim()))
                {
                    MessageBox.Show("预设售价3格式错误!");
                    return 0;
                }
            }
            if (txtPrice4.Text.Trim() != "" && txtPrice4.Text.Trim() != "0")
            {
                if (!Common.CommonUtil.isDecimal(txtPrice4.Text.Trim()))
                {
                    MessageBox.Show("预设售价4格式错误!");
                    return 0;
                }
            }
            if (txtPrice5.Text.Trim() != "" && txtPrice5.Text.Trim() != "0")
            {
                if (!Common.CommonUtil.isDecimal(txtPrice5.Text.Trim()))
                {
                    MessageBox.Show("预设售价5格式错误!");
                    return 0;
                }
            }
            // The SQL is built by concatenation. Every field value except the 编号 in the UPDATE's
            // WHERE clause goes through QuotedToDBStr; the WHERE clause uses SqlEscape.
            string strSql = "";
            if (id == "")
            {
                // 创建人 and 修改人 are written as those fixed strings. Both dates take the local clock,
                // formatted as yyyy-MM-dd HH:mm:ss.
                strSql = @"INSERT INTO [销售_货品价目]
                       ([存货编码]

                       ,[最低售价]
                       ,[最低售价备注]
                       ,[最高售价]
                       ,[最高售价备注]
                       ,[预设售价1]
                       ,[预设售价1备注]
                       ,[预设售价2]
                       ,[预设售价2备注]
                       ,[预设售价3]
                       ,[预设售价3备注]
                       ,[预设售价4]
                       ,[预设售价4备注]
                       ,[预设售价5]
                       ,[预设售价5备注]
                       ,[创建人]
                       ,[创建日期]
                       ,[修改人]
                       ,[修改日期])
                 VALUES
                       ("+Common.CommonUtil.QuotedToDBStr(goodsid)+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtMinPrice.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtMinRemark.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtMaxPrice.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtMaxRemark.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtPrice1.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtPrice1Remark.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtPrice2.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtPrice2Remark.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtPrice3.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtPrice3Remark.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtPrice4.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtPrice4Remark.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtPrice5.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(txtPrice5Remark.Text.Trim())+@"
                       ,"+Common.CommonUtil.QuotedToDBStr("创建人")+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))+@"
                       ,"+Common.CommonUtil.QuotedToDBStr("修改人")+@"
                       ,"+Common.CommonUtil.QuotedToDBStr(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))+@"
                        )";
            }
            else
            {
                // 存货编码, 创建人 and 创建日期 are left untouched. Only the prices, the remarks, 修改人 and
                // 修改日期 change.
                strSql = @"UPDATE [销售_货品价目]
                       SET [最低售价] = "+Common.CommonUtil.QuotedToDBStr(txtMinPrice.Text.Trim())+@"
                          ,[最低售价备注] = "+ Common.CommonUtil.QuotedToDBStr(txtMinRemark.Text.Trim()) +@"
                          ,[最高售价] = " + Common.CommonUtil.QuotedToDBStr(txtMaxPrice.Text.Trim()) + @"
                          ,[最高售价备注] = "+Common.CommonUtil.QuotedToDBStr(txtMaxRemark.Text.Trim())+@"
                          ,[预设售价1] = "+Common.CommonUtil.QuotedToDBStr(txtPrice1.Text.Trim())+@"
                          ,[预设售价1备注] = "+Common.CommonUtil.QuotedToDBStr(txtPrice1Remark.Text.Trim())+@"
                          ,[预设售价2] = "+Common.CommonUtil.QuotedToDBStr(txtPrice2.Text.Trim())+@"
                          ,[预设售价2备注] = "+Common.CommonUtil.QuotedToDBStr(txtPrice2Remark.Text.Trim())+@"
                          ,[预设售价3] = "+Common.CommonUtil.QuotedToDBStr(txtPrice3.Text.Trim())+@"
                          ,[预设售价3备注] = "+Common.CommonUtil.QuotedToDBStr(txtPrice3Remark.Text.Trim())+@"
                          ,[预设售价4] = "+Common.CommonUtil.QuotedToDBStr(txtPrice4.Text.Trim())+@"
                          ,[预设售价4备注] = "+Common.CommonUtil.QuotedToDBStr(txtPrice4Remark.Text.Trim())+@"
                          ,[预设售价5] = "+Common.CommonUtil.QuotedToDBStr(txtPrice5.Text.Trim())+@"
                          ,[预设售价5备注] = "+Common.CommonUtil.QuotedToDBStr(txtPrice5Remark.Text.Trim())+@"
                          ,[修改人] = "+Common.CommonUtil.QuotedToDBStr("修改人")+@"
                          ,[修改日期] = "+Common.CommonUtil.QuotedToDBStr(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))+@"
                     WHERE [编号] = '"+SqlEscape(id)+"'";
            }
            // Returns the affected-row count. 0 from here, for example when no row has this 编号, is
            // treated the same as a validation failure by button2_Click.
            return DbHelperSQL.ExecuteNonQuery(strSql);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The form stays open on 0, so the user can correct the input or retry.
            if (InsertOrUpdate() > 0)
            {
                this.Close();
            }
        }

        private void SA_PriceSingle_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Owner must be an SA_Price: another form type throws InvalidCastException, and a null
            // Owner fails at bind. This runs on every close, so the list is refreshed even after
            // closing without saving.
            SA_Price form = (SA_Price)this.Owner;
            form.bind();
        }

        /// <summary>
        /// Each price box's KeyPress handler hands the key event to
        /// DbHelperSQL.checkTextboxIsDouble; the same call serves all seven boxes.
        /// </summary>
        private void txtMinPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            DbHelperSQL.checkTextboxIsDouble(e);
        }

        private void txtPrice1_KeyPress(object sender, KeyPressEventArgs e)
        {
            DbHelperSQL.checkTextboxIsDouble(e);
        }

        private void txtPrice2_KeyPress(object sender, KeyPressEventArgs e)
        {
            DbHelperSQL.checkTextboxIsDouble(e);
        }

        private void txtPrice3_KeyPress(object sender, KeyPressEventArgs e)
        {
            DbHelperSQL.checkTextboxIsDouble(e);
        }

        private void txtPrice4_KeyPress(object sender, KeyPressEventArgs e)
        {
            DbHelperSQL.checkTextboxIsDouble(e);
        }

        private void txtPrice5_KeyPress(object sender, KeyPressEventArgs e)
        {
            DbHelperSQL.checkTextboxIsDouble(e);
        }

        private void txtMaxPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            DbHelperSQL.checkTextboxIsDouble(e);
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form whichever box has focus. Only Ctrl
        /// combinations act: Ctrl+S saves and closes, Ctrl+F4 closes.
        /// </summary>
        private void SA_PriceSingle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.S:
                        // Null arguments are fine here, because button2_Click never reads them.
                        button2_Click(null, null);
                        break;
                    case Keys.F4:
                        this.Close();
                        break;
                    default:
                        break;
                }
            }
        }

        private void txtInPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            DbHelperSQL.checkTextboxIsDouble(e);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // The picker is shown modally with this form as Owner, and this call blocks until the
            // picker closes.
            Common.frmSelectHP frmhp = new Common.frmSelectHP();
            frmhp.WindowState = FormWindowState.Normal;
            frmhp.Owner = this;
            frmhp.ShowDialog(MdiParent);
        }
        /// <summary>
        /// Loads the picked product and any existing price record for it. The left join starts from
        /// the product table, so a known product always yields a row. Its 编号 is empty when no price
        /// record exists yet; in that case id is cleared and the typed prices are kept. Only
        /// the first row is used if the product has several price records.
        /// </summary>
        public void getReturn1(string code)
        {
            // goodsid is set before the lookup, so a later INSERT uses this code even if no
            // product row is found.
            goodsid = code;
            string strSql = string.Format(@" SELECT a.[货品编码]
                          ,a.[货品名称]
                          ,a.[规格],b.[编号]
                          ,b.[最低售价]
                          ,b.[最低售价备注]
                          ,b.[最高售价]
                          ,b.[最高售价备注]
                          ,b.[预设售价1]
                          ,b.[预设售价1备注]
                          ,b.[预设售价2]
                          ,b.[预设售价2备注]
                          ,b.[预设售价3]
                          ,b.[预设售价3备注]
                          ,b.[预设售价4]
                          ,b.[预设售价4备注]
                          ,b.[预设售价5]
                          ,b.[预设售价5备注]   FROM  [生产_货品物料] A  left join [销售_货品价目] b on A.货品编码=b.存货编码  where A.货品编码='{0}' ", SqlEscape(code));
            DataTable dtList = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            if (dtList.Rows.Count > 0)
            {
                txtName.Text = dtList.Rows[0]["货品名称"].ToString();
                txtType.Text = dtList.Rows[0]["规格"].ToString();
                // When the product has no price record, the left join leaves 编号 as DBNull, which
                // ToString turns into "". A non-empty value switches the form to UPDATE mode for
                // that record.
                if (dtList.Rows[0]["编号"].ToString() != "")
                {
                    id = dtList.Rows[0]["编号"].ToString();
                    txtMinPrice.Text = dtList.Rows[0]["最低售价"].ToString();
                    txtMinRemark.Text = dtList.Rows[0]["最低售价备注"].ToString();
                    txtPrice1.Text = dtList.Rows[0]["预设售价1"].ToString();
                    txtPrice1Remark.Text = dtList.Rows[0]["预设售价1备注"].ToString();
                    txtPrice2.Text = dtList.Rows[0]["预设售价2"].ToString();
                    txtPrice2Remark.Text = dtList.Rows[0]["预设售价2备注"].ToString();
                    txtPrice3.Text = dtList.Rows[0]["预设售价3"].ToString();
                     txtPrice3Remark.Text = dtList.Rows[0]["预设售价3备注"].ToString();
                    txtPrice4.Text = dtList.Rows[0]["预设售价4"].ToString();
                    txtPrice4Remark.Text = dtList.Rows[0]["预设售价4备注"].ToString();
                    txtPrice5.Text = dtList.Rows[0]["预设售价5"].ToString();
                     txtPrice5Remark.Text = dtList.Rows[0]["预设售价5备注"].ToString();
                      txtMaxPrice.Text = dtList.Rows[0]["最高售价"].ToString();
                    txtMaxRemark.Text = dtList.Rows[0]["最高售价备注"].ToString();
                }
                else
                {
                    // Clearing id stops the next save from overwriting a record loaded earlier for
                    // another product. The prices already in the boxes stay and are inserted for
                    // the new product.
                    id = "";
                }

            }
            dtList.Dispose();

            
        }

    }
}
