namespace WindowsFormsApplication1.Sale
{
    partial class SA_PriceSingle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SA_PriceSingle));
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.txtMinPrice = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtMaxPrice = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPrice5 = new System.Windows.Forms.TextBox();
            this.txtPrice5Remark = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPrice4 = new System.Windows.Forms.TextBox();
            this.txtPrice4Remark = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPrice3 = new System.Windows.Forms.TextBox();
            this.txtPrice3Remark = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPrice2 = new System.Windows.Forms.TextBox();
            this.txtPrice2Remark = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPrice1 = new System.Windows.Forms.TextBox();
            this.txtPrice1Remark = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMinRemark = new System.Windows.Forms.TextBox();
            this.txtMaxRemark = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(671, 378);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(85, 28);
            this.button3.TabIndex = 17;
            this.button3.Text = "关闭(&F4)";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(571, 378);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 28);
            this.button2.TabIndex = 16;
            this.button2.Text = "保存关闭(&S)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtMinPrice
            // 
            this.txtMinPrice.Location = new System.Drawing.Point(71, 65);
            this.txtMinPrice.Name = "txtMinPrice";
            this.txtMinPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMinPrice.Size = new System.Drawing.Size(142, 21);
            this.txtMinPrice.TabIndex = 1;
            this.txtMinPrice.Text = "0.00";
            this.txtMinPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinPrice_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 74);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 84;
            this.label16.Text = "最低售价";
            // 
            // txtMaxPrice
            // 
            this.txtMaxPrice.Location = new System.Drawing.Point(71, 326);
            this.txtMaxPrice.Name = "txtMaxPrice";
            this.txtMaxPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMaxPrice.Size = new System.Drawing.Size(144, 21);
            this.txtMaxPrice.TabIndex = 13;
            this.txtMaxPrice.Text = "0.00";
            this.txtMaxPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxPrice_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 330);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 86;
            this.label1.Text = "最高售价";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(240, 69);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 12);
            this.label36.TabIndex = 88;
            this.label36.Text = "最低备注";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(240, 329);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 90;
            this.label2.Text = "最高备注";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 293);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 110;
            this.label13.Text = "售 价 5";
            // 
            // txtPrice5
            // 
            this.txtPrice5.Location = new System.Drawing.Point(71, 284);
            this.txtPrice5.Name = "txtPrice5";
            this.txtPrice5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPrice5.Size = new System.Drawing.Size(142, 21);
            this.txtPrice5.TabIndex = 11;
            this.txtPrice5.Text = "0.00";
            this.txtPrice5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice5_KeyPress);
            // 
            // txtPrice5Remark
            // 
            this.txtPrice5Remark.Location = new System.Drawing.Point(308, 284);
            this.txtPrice5Remark.Name = "txtPrice5Remark";
            this.txtPrice5Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrice5Remark.Size = new System.Drawing.Size(446, 21);
            this.txtPrice5Remark.TabIndex = 12;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(240, 287);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 12);
            this.label14.TabIndex = 112;
            this.label14.Text = "备 注 5";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 248);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 12);
            this.label11.TabIndex = 106;
            this.label11.Text = "售 价 4";
            // 
            // txtPrice4
            // 
            this.txtPrice4.Location = new System.Drawing.Point(71, 239);
            this.txtPrice4.Name = "txtPrice4";
            this.txtPrice4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPrice4.Size = new System.Drawing.Size(142, 21);
            this.txtPrice4.TabIndex = 9;
            this.txtPrice4.Text = "0.00";
            this.txtPrice4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice4_KeyPress);
            // 
            // txtPrice4Remark
            // 
            this.txtPrice4Remark.Location = new System.Drawing.Point(308, 239);
            this.txtPrice4Remark.Name = "txtPrice4Remark";
            this.txtPrice4Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrice4Remark.Size = new System.Drawing.Size(446, 21);
            this.txtPrice4Remark.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(240, 242);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 108;
            this.label12.Text = "备 注 4";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 198);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 102;
            this.label9.Text = "售 价 3";
            // 
            // txtPrice3
            // 
            this.txtPrice3.Location = new System.Drawing.Point(70, 189);
            this.txtPrice3.Name = "txtPrice3";
            this.txtPrice3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPrice3.Size = new System.Drawing.Size(144, 21);
            this.txtPrice3.TabIndex = 7;
            this.txtPrice3.Text = "0.00";
            this.txtPrice3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice3_KeyPress);
            // 
            // txtPrice3Remark
            // 
            this.txtPrice3Remark.Location = new System.Drawing.Point(308, 189);
            this.txtPrice3Remark.Name = "txtPrice3Remark";
            this.txtPrice3Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrice3Remark.Size = new System.Drawing.Size(446, 21);
            this.txtPrice3Remark.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(240, 192);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 12);
            this.label10.TabIndex = 104;
            this.label10.Text = "备 注 3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 98;
            this.label6.Text = "售 价 2";
            // 
            // txtPrice2
            // 
            this.txtPrice2.Location = new System.Drawing.Point(71, 149);
            this.txtPrice2.Name = "txtPrice2";
            this.txtPrice2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPrice2.Size = new System.Drawing.Size(142, 21);
            this.txtPrice2.TabIndex = 5;
            this.txtPrice2.Text = "0.00";
            this.txtPrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice2_KeyPress);
            // 
            // txtPrice2Remark
            // 
            this.txtPrice2Remark.Location = new System.Drawing.Point(308, 149);
            this.txtPrice2Remark.Name = "txtPrice2Remark";
            this.txtPrice2Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrice2Remark.Size = new System.Drawing.Size(446, 21);
            this.txtPrice2Remark.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(240, 152);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 12);
            this.label7.TabIndex = 100;
            this.label7.Text = "备 注 2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 92;
            this.label5.Text = "售 价 1";
            // 
            // txtPrice1
            // 
            this.txtPrice1.Location = new System.Drawing.Point(71, 102);
            this.txtPrice1.Name = "txtPrice1";
            this.txtPrice1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPrice1.Size = new System.Drawing.Size(142, 21);
            this.txtPrice1.TabIndex = 3;
            this.txtPrice1.Text = "0.00";
            this.txtPrice1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice1_KeyPress);
            // 
            // txtPrice1Remark
            // 
            this.txtPrice1Remark.Location = new System.Drawing.Point(308, 102);
            this.txtPrice1Remark.Name = "txtPrice1Remark";
            this.txtPrice1Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrice1Remark.Size = new System.Drawing.Size(446, 21);
            this.txtPrice1Remark.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(240, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 96;
            this.label8.Text = "备 注 1";
            // 
            // txtType
            // 
            this.txtType.BackColor = System.Drawing.Color.White;
            this.txtType.Enabled = false;
            this.txtType.Location = new System.Drawing.Point(564, 21);
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(174, 21);
            this.txtType.TabIndex = 99;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 98;
            this.label3.Text = "货品名称";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(64, 18);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(389, 21);
            this.txtName.TabIndex = 97;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(505, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 96;
            this.label15.Text = "货品规格";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnShow);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtType);
            this.groupBox1.Location = new System.Drawing.Point(2, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(752, 55);
            this.groupBox1.TabIndex = 102;
            this.groupBox1.TabStop = false;
            // 
            // txtMinRemark
            // 
            this.txtMinRemark.Location = new System.Drawing.Point(308, 66);
            this.txtMinRemark.Name = "txtMinRemark";
            this.txtMinRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMinRemark.Size = new System.Drawing.Size(446, 21);
            this.txtMinRemark.TabIndex = 2;
            // 
            // txtMaxRemark
            // 
            this.txtMaxRemark.Location = new System.Drawing.Point(308, 327);
            this.txtMaxRemark.Name = "txtMaxRemark";
            this.txtMaxRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMaxRemark.Size = new System.Drawing.Size(446, 21);
            this.txtMaxRemark.TabIndex = 14;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Black;
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Location = new System.Drawing.Point(8, 360);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(748, 1);
            this.groupBox2.TabIndex = 116;
            this.groupBox2.TabStop = false;
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(459, 18);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(30, 22);
            this.btnShow.TabIndex = 117;
            this.btnShow.Text = "...";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // SA_PriceSingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 421);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.txtMaxRemark);
            this.Controls.Add(this.txtMinRemark);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtPrice5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtPrice5Remark);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtPrice4);
            this.Controls.Add(this.txtMinPrice);
            this.Controls.Add(this.txtPrice4Remark);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtPrice3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.txtPrice3Remark);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtMaxPrice);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPrice2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtPrice2Remark);
            this.Controls.Add(this.txtPrice1Remark);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPrice1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SA_PriceSingle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "销售报价详情";
            this.Load += new System.EventHandler(this.SA_PriceSingle_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SA_PriceSingle_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SA_PriceSingle_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox txtMinPrice;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtMaxPrice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPrice1;
        private System.Windows.Forms.TextBox txtPrice1Remark;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPrice2;
        private System.Windows.Forms.TextBox txtPrice2Remark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPrice3;
        private System.Windows.Forms.TextBox txtPrice3Remark;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPrice5;
        private System.Windows.Forms.TextBox txtPrice5Remark;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPrice4;
        private System.Windows.Forms.TextBox txtPrice4Remark;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtMinRemark;
        private System.Windows.Forms.TextBox txtMaxRemark;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnShow;
    }
}
