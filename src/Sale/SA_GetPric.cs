/*
 * Shows one product's stored price list and hands the price the user picks back to the order form
 * that opened it. The caller sets id and currentRowIndex, makes an SA_OrderSingle the Owner, then
 * shows the form. On Load, initUpdate fills the read-only name, spec and reference cost boxes,
 * plus the highest, lowest and five preset prices with their remarks, from the price table joined
 * to the material table. Confirming reads the text box beside the checked radio button, passes it
 * with the row index to the owner's getReturnPric, and closes.
 */
namespace WindowsFormsApplication1.Sale
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class SA_GetPric : Form
    {
        /// <summary>
        /// Product code to look up; an empty string skips the query, so every box keeps its
        /// designer default of "0.00" or blank.
        /// </summary>
        public string id = "";
        private IContainer components;
        /// <summary>
        /// Row index kept as a string and passed back unchanged to the owner.
        /// </summary>
        public string currentRowIndex = "0";
        private Button button3;
        private Button button2;
        private TextBox txtMinPrice;
        private TextBox txtMaxPrice;
        private Label label2;
        private TextBox txtPrice1;
        private TextBox txtPrice1Remark;
        private TextBox txtInPrice;
        private Label label4;
        private TextBox txtType;
        private Label label3;
        private TextBox txtName;
        private Label label15;
        private TextBox txtPrice2;
        private TextBox txtPrice2Remark;
        private Label label7;
        private TextBox txtPrice3;
        private TextBox txtPrice3Remark;
        private Label label10;
        private TextBox txtPrice5;
        private TextBox txtPrice5Remark;
        private Label label14;
        private TextBox txtPrice4;
        private TextBox txtPrice4Remark;
        private Label label12;
        private GroupBox groupBox1;
        private TextBox txtMaxRemark;
        private Label label8;
        private TextBox txtMinRemark;
        private Label label17;
        /// <summary>
        /// All seven radio buttons sit directly on the form, so they form one exclusive group; rb1
        /// starts checked.
        /// </summary>
        private RadioButton rb1;
        private RadioButton rb2;
        private RadioButton rb3;
        private RadioButton rb4;
        private RadioButton rb5;
        private RadioButton rb6;
        private RadioButton rb7;

        public SA_GetPric()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// rb1 maps to the highest price, rb2 to the lowest, and rb3 to rb7 to preset prices 1 to
        /// 5. The text is only trimmed, never parsed, so whatever the user typed, such as "12.50 "
        /// becoming "12.50", reaches the owner; with no button checked it sends "".
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string price = "";
            if (this.rb1.Checked)
            {
                price = this.txtMaxPrice.Text.Trim();
            }
            else if (this.rb2.Checked)
            {
                price = this.txtMinPrice.Text.Trim();
            }
            else if (this.rb3.Checked)
            {
                price = this.txtPrice1.Text.Trim();
            }
            else if (this.rb4.Checked)
            {
                price = this.txtPrice2.Text.Trim();
            }
            else if (this.rb5.Checked)
            {
                price = this.txtPrice3.Text.Trim();
            }
            else if (this.rb6.Checked)
            {
                price = this.txtPrice4.Text.Trim();
            }
            else if (this.rb7.Checked)
            {
                price = this.txtPrice5.Text.Trim();
            }

            // The owner must be the SA_OrderSingle that opened this form: the price goes to its line
            // currentRowIndex.
            SA_OrderSingle owner = (SA_OrderSingle)this.Owner;
            owner.getReturnPric(this.currentRowIndex, price);
            this.Close();
        }

        /// <summary>
        /// Closes without calling the owner, so the order row keeps its price.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private int InsertOrUpdate()
        {
            return 1;
        }

        /// <summary>
        /// Name, spec and reference cost are disabled with a white background so they read as
        /// fields but cannot be edited; the price boxes stay editable, so a loaded price can be
        /// overwritten before confirming.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SA_GetPric));
            this.button3 = new Button();
            this.button2 = new Button();
            this.txtMinPrice = new TextBox();
            this.txtMaxPrice = new TextBox();
            this.label2 = new Label();
            this.txtPrice5 = new TextBox();
            this.txtPrice5Remark = new TextBox();
            this.label14 = new Label();
            this.txtPrice4 = new TextBox();
            this.txtPrice4Remark = new TextBox();
            this.label12 = new Label();
            this.txtPrice3 = new TextBox();
            this.txtPrice3Remark = new TextBox();
            this.label10 = new Label();
            this.txtPrice2 = new TextBox();
            this.txtPrice2Remark = new TextBox();
            this.label7 = new Label();
            this.txtPrice1 = new TextBox();
            this.txtPrice1Remark = new TextBox();
            this.txtInPrice = new TextBox();
            this.label4 = new Label();
            this.txtType = new TextBox();
            this.label3 = new Label();
            this.txtName = new TextBox();
            this.label15 = new Label();
            this.groupBox1 = new GroupBox();
            this.txtMaxRemark = new TextBox();
            this.label8 = new Label();
            this.txtMinRemark = new TextBox();
            this.label17 = new Label();
            this.rb1 = new RadioButton();
            this.rb2 = new RadioButton();
            this.rb3 = new RadioButton();
            this.rb4 = new RadioButton();
            this.rb5 = new RadioButton();
            this.rb6 = new RadioButton();
            this.rb7 = new RadioButton();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.button3.Location = new Point(0x21e, 0x1a3);
            this.button3.Name = "button3";
            this.button3.Size = new Size(130, 0x1c);
            this.button3.TabIndex = 11;
            this.button3.Text = "关闭";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button2.Location = new Point(0x18c, 0x1a3);
            this.button2.Name = "button2";
            this.button2.Size = new Size(130, 0x1c);
            this.button2.TabIndex = 10;
            this.button2.Text = "确定";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.txtMinPrice.Location = new Point(0x66, 0x9b);
            this.txtMinPrice.Name = "txtMinPrice";
            this.txtMinPrice.Size = new Size(0x8d, 0x15);
            this.txtMinPrice.TabIndex = 0x55;
            this.txtMinPrice.Text = "0.00";
            this.txtMaxPrice.Location = new Point(0x65, 0x6f);
            this.txtMaxPrice.Name = "txtMaxPrice";
            this.txtMaxPrice.Size = new Size(0x8e, 0x15);
            this.txtMaxPrice.TabIndex = 0x57;
            this.txtMaxPrice.Text = "0.00";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x109, 0x71);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x1d, 12);
            this.label2.TabIndex = 90;
            this.label2.Text = "备注";
            this.txtPrice5.Location = new Point(100, 0x17b);
            this.txtPrice5.Name = "txtPrice5";
            this.txtPrice5.Size = new Size(0x8e, 0x15);
            this.txtPrice5.TabIndex = 0x6f;
            this.txtPrice5.Text = "0.00";
            this.txtPrice5Remark.Location = new Point(300, 0x17b);
            this.txtPrice5Remark.Name = "txtPrice5Remark";
            this.txtPrice5Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrice5Remark.Size = new Size(0x182, 0x15);
            this.txtPrice5Remark.TabIndex = 0x71;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(0x108, 382);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x1d, 12);
            this.label14.TabIndex = 0x70;
            this.label14.Text = "备注";
            this.txtPrice4.Location = new Point(0x66, 0x151);
            this.txtPrice4.Name = "txtPrice4";
            this.txtPrice4.Size = new Size(0x8d, 0x15);
            this.txtPrice4.TabIndex = 0x6b;
            this.txtPrice4.Text = "0.00";
            this.txtPrice4Remark.Location = new Point(300, 0x151);
            this.txtPrice4Remark.Name = "txtPrice4Remark";
            this.txtPrice4Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrice4Remark.Size = new Size(0x182, 0x15);
            this.txtPrice4Remark.TabIndex = 0x6d;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x109, 340);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x1d, 12);
            this.label12.TabIndex = 0x6c;
            this.label12.Text = "备注";
            this.txtPrice3.Location = new Point(0x65, 0x123);
            this.txtPrice3.Name = "txtPrice3";
            this.txtPrice3.Size = new Size(0x8d, 0x15);
            this.txtPrice3.TabIndex = 0x67;
            this.txtPrice3.Text = "0.00";
            this.txtPrice3Remark.Location = new Point(300, 0x123);
            this.txtPrice3Remark.Name = "txtPrice3Remark";
            this.txtPrice3Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrice3Remark.Size = new Size(0x182, 0x15);
            this.txtPrice3Remark.TabIndex = 0x69;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x108, 0x126);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x1d, 12);
            this.label10.TabIndex = 0x68;
            this.label10.Text = "备注";
            this.txtPrice2.Location = new Point(0x65, 0xf5);
            this.txtPrice2.Name = "txtPrice2";
            this.txtPrice2.Size = new Size(0x8d, 0x15);
            this.txtPrice2.TabIndex = 0x63;
            this.txtPrice2.Text = "0.00";
            this.txtPrice2Remark.Location = new Point(300, 0xf4);
            this.txtPrice2Remark.Name = "txtPrice2Remark";
            this.txtPrice2Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrice2Remark.Size = new Size(0x182, 0x15);
            this.txtPrice2Remark.TabIndex = 0x65;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x108, 0xf8);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x1d, 12);
            this.label7.TabIndex = 100;
            this.label7.Text = "备注";
            this.txtPrice1.Location = new Point(0x65, 0xc9);
            this.txtPrice1.Name = "txtPrice1";
            this.txtPrice1.Size = new Size(0x8e, 0x15);
            this.txtPrice1.TabIndex = 0x5d;
            this.txtPrice1.Text = "0.00";
            this.txtPrice1Remark.Location = new Point(300, 200);
            this.txtPrice1Remark.Name = "txtPrice1Remark";
            this.txtPrice1Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrice1Remark.Size = new Size(0x181, 0x15);
            this.txtPrice1Remark.TabIndex = 0x61;
            this.txtInPrice.BackColor = Color.White;
            this.txtInPrice.Enabled = false;
            this.txtInPrice.Location = new Point(0x1e6, 0x2f);
            this.txtInPrice.Name = "txtInPrice";
            this.txtInPrice.Size = new Size(0xa4, 0x15);
            this.txtInPrice.TabIndex = 0x65;
            this.txtInPrice.Text = "0.00";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x193, 0x37);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x35, 12);
            this.label4.TabIndex = 100;
            this.label4.Text = "参考进价";
            this.txtType.BackColor = Color.White;
            this.txtType.Enabled = false;
            this.txtType.Location = new Point(0x49, 0x2f);
            this.txtType.Name = "txtType";
            this.txtType.Size = new Size(0x120, 0x15);
            this.txtType.TabIndex = 0x63;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x10, 0x18);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x35, 12);
            this.label3.TabIndex = 0x62;
            this.label3.Text = "货品名称";
            this.txtName.BackColor = Color.White;
            this.txtName.Enabled = false;
            this.txtName.Location = new Point(0x49, 0x13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(0x241, 0x15);
            this.txtName.TabIndex = 0x61;
            this.label15.AutoSize = true;
            this.label15.Location = new Point(0x10, 0x37);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x35, 12);
            this.label15.TabIndex = 0x60;
            this.label15.Text = "货品规格";
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtInPrice);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtType);
            this.groupBox1.Location = new Point(12, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2a3, 0x53);
            this.groupBox1.TabIndex = 0x66;
            this.groupBox1.TabStop = false;
            this.txtMaxRemark.Location = new Point(300, 0x6f);
            this.txtMaxRemark.Name = "txtMaxRemark";
            this.txtMaxRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMaxRemark.Size = new Size(0x180, 0x15);
            this.txtMaxRemark.TabIndex = 0x72;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x108, 0xcb);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x1d, 12);
            this.label8.TabIndex = 0x73;
            this.label8.Text = "备注";
            this.txtMinRemark.Location = new Point(300, 0x99);
            this.txtMinRemark.Name = "txtMinRemark";
            this.txtMinRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMinRemark.Size = new Size(0x180, 0x15);
            this.txtMinRemark.TabIndex = 0x74;
            this.label17.AutoSize = true;
            this.label17.Location = new Point(0x108, 0x9b);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x1d, 12);
            this.label17.TabIndex = 0x75;
            this.label17.Text = "备注";
            this.rb1.AutoSize = true;
            this.rb1.Checked = true;
            this.rb1.Location = new Point(0x1a, 0x71);
            this.rb1.Name = "rb1";
            this.rb1.Size = new Size(0x47, 0x10);
            this.rb1.TabIndex = 0x76;
            this.rb1.TabStop = true;
            this.rb1.Text = "最高售价";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb2.AutoSize = true;
            this.rb2.Location = new Point(0x1a, 0x9c);
            this.rb2.Name = "rb2";
            this.rb2.Size = new Size(0x47, 0x10);
            this.rb2.TabIndex = 0x77;
            this.rb2.TabStop = true;
            this.rb2.Text = "最低售价";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb3.AutoSize = true;
            this.rb3.Location = new Point(0x1a, 0xce);
            this.rb3.Name = "rb3";
            this.rb3.Size = new Size(0x35, 0x10);
            this.rb3.TabIndex = 120;
            this.rb3.TabStop = true;
            this.rb3.Text = "售价1";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
            this.rb4.AutoSize = true;
            this.rb4.Location = new Point(0x1a, 0xf6);
            this.rb4.Name = "rb4";
            this.rb4.Size = new Size(0x35, 0x10);
            this.rb4.TabIndex = 0x79;
            this.rb4.TabStop = true;
            this.rb4.Text = "售价2";
            this.rb4.UseVisualStyleBackColor = true;
            this.rb5.AutoSize = true;
            this.rb5.Location = new Point(0x1a, 0x124);
            this.rb5.Name = "rb5";
            this.rb5.Size = new Size(0x35, 0x10);
            this.rb5.TabIndex = 0x7a;
            this.rb5.TabStop = true;
            this.rb5.Text = "售价3";
            this.rb5.UseVisualStyleBackColor = true;
            this.rb6.AutoSize = true;
            this.rb6.Location = new Point(0x1a, 0x151);
            this.rb6.Name = "rb6";
            this.rb6.Size = new Size(0x35, 0x10);
            this.rb6.TabIndex = 0x7b;
            this.rb6.TabStop = true;
            this.rb6.Text = "售价4";
            this.rb6.UseVisualStyleBackColor = true;
            this.rb7.AutoSize = true;
            this.rb7.Location = new Point(0x1a, 380);
            this.rb7.Name = "rb7";
            this.rb7.Size = new Size(0x35, 0x10);
            this.rb7.TabIndex = 0x7c;
            this.rb7.TabStop = true;
            this.rb7.Text = "售价5";
            this.rb7.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x2bb, 0x1d0);
            base.Controls.Add(this.rb7);
            base.Controls.Add(this.rb6);
            base.Controls.Add(this.rb5);
            base.Controls.Add(this.rb4);
            base.Controls.Add(this.rb3);
            base.Controls.Add(this.rb2);
            base.Controls.Add(this.rb1);
            base.Controls.Add(this.label17);
            base.Controls.Add(this.txtMinRemark);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.txtMaxRemark);
            base.Controls.Add(this.txtPrice5);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.txtPrice5Remark);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label14);
            base.Controls.Add(this.txtPrice4);
            base.Controls.Add(this.txtMaxPrice);
            base.Controls.Add(this.txtPrice4Remark);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.txtMinPrice);
            base.Controls.Add(this.button3);
            base.Controls.Add(this.txtPrice3);
            base.Controls.Add(this.txtPrice3Remark);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.txtPrice2);
            base.Controls.Add(this.txtPrice2Remark);
            base.Controls.Add(this.txtPrice1Remark);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.txtPrice1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SA_GetPric";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择单价";
            base.Load += new EventHandler(this.SA_PriceSingle_Load);
            base.FormClosed += new FormClosedEventHandler(this.SA_PriceSingle_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void SA_PriceSingle_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Load fires on first show, so id must be set before the form is shown.
        /// </summary>
        private void SA_PriceSingle_Load(object sender, EventArgs e)
        {
            this.init();
            this.initUpdate();
        }

        private void init()
        {
        }

        private void initUpdate()
        {
            if (this.id != "")
            {
                // Doubling single quotes keeps the code inside the SQL literal; the left join
                // leaves name and spec as DBNull when no material row matches, and ToString turns
                // that into "".
                DataTable table = DbHelperSQL.ExecuteDataSet(" select A.*,B.[货品名称],B.[规格] from [销售_货品价目] as A left join [生产_货品物料] as B on A.[存货编码] = B.[货品编码] where A.存货编码='" + this.id.ToString().Replace("'", "''") + "' ").Tables[0];
                // With no matching row the boxes keep their defaults; with several, only the first
                // is shown.
                if (table.Rows.Count != 0)
                {
                    this.txtName.Text = table.Rows[0]["货品名称"].ToString();
                    this.txtType.Text = table.Rows[0]["规格"].ToString();
                    this.txtInPrice.Text = table.Rows[0]["参考进价"].ToString();
                    this.txtMinPrice.Text = table.Rows[0]["最低售价"].ToString();
                    this.txtMinRemark.Text = table.Rows[0]["最低售价备注"].ToString();
                    this.txtMaxPrice.Text = table.Rows[0]["最高售价"].ToString();
                    this.txtMaxRemark.Text = table.Rows[0]["最高售价备注"].ToString();
                    this.txtPrice1.Text = table.Rows[0]["预设售价1"].ToString();
                    this.txtPrice1Remark.Text = table.Rows[0]["预设售价1备注"].ToString();
                    this.txtPrice2.Text = table.Rows[0]["预设售价2"].ToString();
                    this.txtPrice2Remark.Text = table.Rows[0]["预设售价2备注"].ToString();
                    this.txtPrice3.Text = table.Rows[0]["预设售价3"].ToString();
                    this.txtPrice3Remark.Text = table.Rows[0]["预设售价3备注"].ToString();
                    this.txtPrice4.Text = table.Rows[0]["预设售价4"].ToString();
                    this.txtPrice4Remark.Text = table.Rows[0]["预设售价4备注"].ToString();
                    this.txtPrice5.Text = table.Rows[0]["预设售价5"].ToString();
                    this.txtPrice5Remark.Text = table.Rows[0]["预设售价5备注"].ToString();
                }
                table.Dispose();
            }
        }
    }
}
