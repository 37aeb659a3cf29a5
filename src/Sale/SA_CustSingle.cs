/*
 * Edits a single customer record in 销售_客户档案, either adding a new one or changing an existing one.
 * On load, every lookup combo is filled from the database first. Then, if the public id field was
 * set, that record's row is read into the controls. Both save paths run InsertOrUpdate, which
 * validates the input, checks that the customer code is unique, and then runs an INSERT or an
 * UPDATE depending on id. After a successful save, one path clears the form for the next entry and
 * the other closes it. Closing always calls back to the owning SA_CustManage form with the current
 * customer code. The id must be set before the form loads, because it is read only during Load and
 * at save time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsApplication1.Common;
namespace WindowsFormsApplication1.Sale
{
	public class SA_CustSingle : Form
	{
		/// <summary>
		/// Key of the record being edited, compared against 编号. Empty means a new customer:
		/// initUpdate loads nothing, InsertOrUpdate inserts, and the duplicate check excludes no
		/// real row. Reset empties it again after a consecutive save.
		/// </summary>
		public string id = "";

		private IContainer components;

		private Button button3;

		private Button button2;

		private Button button1;

		private GroupBox groupBox1;

		private TextBox txtRemark;

		private Label label36;

		private TextBox txtGoodsAddr;

		private Label label35;

		private ComboBox cmbJSFS;

		private Label label24;

		private ComboBox cmbPayType;

		private Label label19;

		private ComboBox cmbLevel;

		private Label label18;

		private Label label16;

		private Label label15;

		private TextBox txtEmail;

		private Label label14;

		private TextBox txtPost;

		private Label label12;

		private TextBox txtAddr;

		private Label label11;

		private Label label8;

		private TextBox txtShort;

		private Label label4;

		private TextBox txtName;

		private Label label2;

		private TextBox txtCustNo;

		private Label label1;

		private ComboBox cmbCountryCode;

		private Label label3;

		private ComboBox cmbXY;

		private Label label5;

		private ComboBox cmbArea;

		private TextBox txtQYFR;

		private TextBox txtPhone;

		private TextBox txtTel;

		private Label label6;

		private Label label9;

		private TextBox txtLinkman;

		private TextBox txtFax;

		private Label label10;

		private TextBox txtUrl;

		private Label label13;

		private ComboBox cmbJSBZ;

		private Label label17;

		private GroupBox groupBox2;

		private Label label7;

		private ComboBox cmbYWY;

		private TextBox txtTax;

		private Label label20;

		private Label label21;

		private Label label22;

		private ComboBox cmbType;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SA_CustSingle));
			this.button3 = new Button();
			this.button2 = new Button();
			this.button1 = new Button();
			this.groupBox1 = new GroupBox();
			this.txtUrl = new TextBox();
			this.label13 = new Label();
			this.txtFax = new TextBox();
			this.label10 = new Label();
			this.txtPhone = new TextBox();
			this.txtTel = new TextBox();
			this.label6 = new Label();
			this.label9 = new Label();
			this.txtLinkman = new TextBox();
			this.txtQYFR = new TextBox();
			this.cmbArea = new ComboBox();
			this.cmbXY = new ComboBox();
			this.label5 = new Label();
			this.cmbCountryCode = new ComboBox();
			this.label3 = new Label();
			this.label16 = new Label();
			this.label15 = new Label();
			this.txtEmail = new TextBox();
			this.label14 = new Label();
			this.txtPost = new TextBox();
			this.label12 = new Label();
			this.txtAddr = new TextBox();
			this.label11 = new Label();
			this.label8 = new Label();
			this.txtShort = new TextBox();
			this.label4 = new Label();
			this.txtName = new TextBox();
			this.label2 = new Label();
			this.txtCustNo = new TextBox();
			this.label1 = new Label();
			this.cmbJSBZ = new ComboBox();
			this.label17 = new Label();
			this.txtRemark = new TextBox();
			this.label36 = new Label();
			this.txtGoodsAddr = new TextBox();
			this.label35 = new Label();
			this.cmbJSFS = new ComboBox();
			this.label24 = new Label();
			this.cmbPayType = new ComboBox();
			this.label19 = new Label();
			this.cmbLevel = new ComboBox();
			this.label18 = new Label();
			this.groupBox2 = new GroupBox();
			this.label21 = new Label();
			this.txtTax = new TextBox();
			this.label20 = new Label();
			this.label7 = new Label();
			this.cmbYWY = new ComboBox();
			this.label22 = new Label();
			this.cmbType = new ComboBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			base.SuspendLayout();
			this.button3.Location = new System.Drawing.Point(696, 453);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(85, 28);
			this.button3.TabIndex = 26;
			this.button3.Text = "关闭(&F4)";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new EventHandler(this.button3_Click);
			this.button2.Location = new System.Drawing.Point(519, 454);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(85, 28);
			this.button2.TabIndex = 24;
			this.button2.Text = "保存关闭(&S)";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			this.button1.Location = new System.Drawing.Point(609, 454);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(85, 28);
			this.button1.TabIndex = 25;
			this.button1.Text = "连续保存(N)";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.groupBox1.Controls.Add(this.cmbType);
			this.groupBox1.Controls.Add(this.label22);
			this.groupBox1.Controls.Add(this.txtUrl);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.txtFax);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.txtPhone);
			this.groupBox1.Controls.Add(this.txtTel);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.txtLinkman);
			this.groupBox1.Controls.Add(this.txtQYFR);
			this.groupBox1.Controls.Add(this.cmbArea);
			this.groupBox1.Controls.Add(this.cmbXY);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cmbCountryCode);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.txtEmail);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.txtPost);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.txtAddr);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.txtShort);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtCustNo);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(7, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(773, 220);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "基本资料";
			this.txtUrl.Location = new System.Drawing.Point(454, 182);
			this.txtUrl.Name = "txtUrl";
			this.txtUrl.Size = new System.Drawing.Size(309, 21);
			this.txtUrl.TabIndex = 15;
			this.txtUrl.Text = "http://";
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(409, 185);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(29, 12);
			this.label13.TabIndex = 89;
			this.label13.Text = "网站";
			this.txtFax.Location = new System.Drawing.Point(640, 67);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(120, 21);
			this.txtFax.TabIndex = 7;
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(596, 75);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(29, 12);
			this.label10.TabIndex = 87;
			this.label10.Text = "传真";
			this.txtPhone.Location = new System.Drawing.Point(452, 70);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(120, 21);
			this.txtPhone.TabIndex = 6;
			this.txtTel.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.txtTel.Location = new System.Drawing.Point(75, 70);
			this.txtTel.Name = "txtTel";
			this.txtTel.Size = new System.Drawing.Size(120, 21);
			this.txtTel.TabIndex = 4;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(407, 76);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(29, 12);
			this.label6.TabIndex = 84;
			this.label6.Text = "手机";
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 76);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(53, 12);
			this.label9.TabIndex = 83;
			this.label9.Text = "电    话";
			this.txtLinkman.Location = new System.Drawing.Point(271, 73);
			this.txtLinkman.Name = "txtLinkman";
			this.txtLinkman.Size = new System.Drawing.Size(120, 21);
			this.txtLinkman.TabIndex = 5;
			this.txtQYFR.Location = new System.Drawing.Point(73, 182);
			this.txtQYFR.Name = "txtQYFR";
			this.txtQYFR.Size = new System.Drawing.Size(319, 21);
			this.txtQYFR.TabIndex = 14;
			this.cmbArea.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbArea.FormattingEnabled = true;
			this.cmbArea.Location = new System.Drawing.Point(451, 107);
			this.cmbArea.Name = "cmbArea";
			this.cmbArea.Size = new System.Drawing.Size(121, 20);
			this.cmbArea.TabIndex = 10;
			this.cmbXY.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbXY.FormattingEnabled = true;
			this.cmbXY.Location = new System.Drawing.Point(271, 108);
			this.cmbXY.Name = "cmbXY";
			this.cmbXY.Size = new System.Drawing.Size(121, 20);
			this.cmbXY.TabIndex = 9;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(209, 111);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 78;
			this.label5.Text = "行    业";
			this.cmbCountryCode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCountryCode.FormattingEnabled = true;
			this.cmbCountryCode.Location = new System.Drawing.Point(74, 106);
			this.cmbCountryCode.Name = "cmbCountryCode";
			this.cmbCountryCode.Size = new System.Drawing.Size(121, 20);
			this.cmbCountryCode.TabIndex = 8;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 109);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 76;
			this.label3.Text = "国    家";
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(209, 76);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(53, 12);
			this.label16.TabIndex = 31;
			this.label16.Text = "联 系 人";
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(14, 185);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(53, 12);
			this.label15.TabIndex = 29;
			this.label15.Text = "企业法人";
			this.txtEmail.Location = new System.Drawing.Point(452, 144);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(122, 21);
			this.txtEmail.TabIndex = 13;
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(409, 148);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(29, 12);
			this.label14.TabIndex = 27;
			this.label14.Text = "邮件";
			this.txtPost.Location = new System.Drawing.Point(642, 105);
			this.txtPost.Name = "txtPost";
			this.txtPost.Size = new System.Drawing.Size(121, 21);
			this.txtPost.TabIndex = 11;
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(599, 111);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(29, 12);
			this.label12.TabIndex = 23;
			this.label12.Text = "邮编";
			this.txtAddr.Location = new System.Drawing.Point(73, 146);
			this.txtAddr.Name = "txtAddr";
			this.txtAddr.Size = new System.Drawing.Size(319, 21);
			this.txtAddr.TabIndex = 12;
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(12, 149);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(53, 12);
			this.label11.TabIndex = 21;
			this.label11.Text = "地    址";
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(407, 111);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(29, 12);
			this.label8.TabIndex = 15;
			this.label8.Text = "地区";
			this.txtShort.Location = new System.Drawing.Point(639, 30);
			this.txtShort.Name = "txtShort";
			this.txtShort.Size = new System.Drawing.Size(121, 21);
			this.txtShort.TabIndex = 3;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(596, 34);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "简称";
			this.txtName.BackColor = System.Drawing.Color.White;
			this.txtName.Location = new System.Drawing.Point(270, 30);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(304, 21);
			this.txtName.TabIndex = 2;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(211, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "公司名称";
			this.txtCustNo.BackColor = System.Drawing.Color.White;
			this.txtCustNo.Location = new System.Drawing.Point(73, 30);
			this.txtCustNo.Name = "txtCustNo";
			this.txtCustNo.Size = new System.Drawing.Size(122, 21);
			this.txtCustNo.TabIndex = 1;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 33);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "客户编号";
			this.cmbJSBZ.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbJSBZ.FormattingEnabled = true;
			this.cmbJSBZ.Location = new System.Drawing.Point(641, 27);
			this.cmbJSBZ.Name = "cmbJSBZ";
			this.cmbJSBZ.Size = new System.Drawing.Size(121, 20);
			this.cmbJSBZ.TabIndex = 19;
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(583, 30);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(53, 12);
			this.label17.TabIndex = 91;
			this.label17.Text = "结算币种";
			this.txtRemark.Location = new System.Drawing.Point(73, 99);
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ScrollBars = ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(686, 93);
			this.txtRemark.TabIndex = 23;
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(14, 99);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(53, 12);
			this.label36.TabIndex = 71;
			this.label36.Text = "备    注";
			this.txtGoodsAddr.Location = new System.Drawing.Point(73, 58);
			this.txtGoodsAddr.Name = "txtGoodsAddr";
			this.txtGoodsAddr.Size = new System.Drawing.Size(314, 21);
			this.txtGoodsAddr.TabIndex = 20;
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(14, 61);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(53, 12);
			this.label35.TabIndex = 69;
			this.label35.Text = "发货地址";
			this.cmbJSFS.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbJSFS.FormattingEnabled = true;
			this.cmbJSFS.Location = new System.Drawing.Point(451, 27);
			this.cmbJSFS.Name = "cmbJSFS";
			this.cmbJSFS.Size = new System.Drawing.Size(121, 20);
			this.cmbJSFS.TabIndex = 18;
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(393, 30);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(53, 12);
			this.label24.TabIndex = 47;
			this.label24.Text = "结算方式";
			this.cmbPayType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbPayType.FormattingEnabled = true;
			this.cmbPayType.Location = new System.Drawing.Point(266, 27);
			this.cmbPayType.Name = "cmbPayType";
			this.cmbPayType.Size = new System.Drawing.Size(121, 20);
			this.cmbPayType.TabIndex = 17;
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(207, 30);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(53, 12);
			this.label19.TabIndex = 37;
			this.label19.Text = "付款方式";
			this.cmbLevel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbLevel.FormattingEnabled = true;
			this.cmbLevel.Location = new System.Drawing.Point(73, 26);
			this.cmbLevel.Name = "cmbLevel";
			this.cmbLevel.Size = new System.Drawing.Size(121, 20);
			this.cmbLevel.TabIndex = 16;
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(14, 29);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(53, 12);
			this.label18.TabIndex = 35;
			this.label18.Text = "客户级别";
			this.groupBox2.Controls.Add(this.label21);
			this.groupBox2.Controls.Add(this.txtTax);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.cmbYWY);
			this.groupBox2.Controls.Add(this.cmbJSBZ);
			this.groupBox2.Controls.Add(this.cmbLevel);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.cmbPayType);
			this.groupBox2.Controls.Add(this.label24);
			this.groupBox2.Controls.Add(this.cmbJSFS);
			this.groupBox2.Controls.Add(this.label35);
			this.groupBox2.Controls.Add(this.txtGoodsAddr);
			this.groupBox2.Controls.Add(this.label36);
			this.groupBox2.Controls.Add(this.txtRemark);
			this.groupBox2.FlatStyle = FlatStyle.Popup;
			this.groupBox2.Location = new System.Drawing.Point(9, 238);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(771, 209);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "其他资料";
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(561, 64);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(11, 12);
			this.label21.TabIndex = 96;
			this.label21.Text = "%";
			this.txtTax.Location = new System.Drawing.Point(452, 59);
			this.txtTax.Name = "txtTax";
			this.txtTax.RightToLeft = RightToLeft.Yes;
			this.txtTax.Size = new System.Drawing.Size(106, 21);
			this.txtTax.TabIndex = 21;
			this.txtTax.Text = "0";
			this.txtTax.KeyPress += new KeyPressEventHandler(this.txtTax_KeyPress);
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(393, 67);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(53, 12);
			this.label20.TabIndex = 95;
			this.label20.Text = "税    率";
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(583, 62);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 94;
			this.label7.Text = "业 务 员";
			this.cmbYWY.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbYWY.FormattingEnabled = true;
			this.cmbYWY.Location = new System.Drawing.Point(641, 56);
			this.cmbYWY.Name = "cmbYWY";
			this.cmbYWY.Size = new System.Drawing.Size(121, 20);
			this.cmbYWY.TabIndex = 22;
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(600, 149);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(29, 12);
			this.label22.TabIndex = 90;
			this.label22.Text = "类别";
			this.cmbType.FormattingEnabled = true;
			this.cmbType.Items.AddRange(new object[]
			{
				"外部",
				"内部"
			});
			this.cmbType.Location = new System.Drawing.Point(642, 144);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(121, 20);
			this.cmbType.TabIndex = 91;
			this.cmbType.Text = "外部";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(787, 492);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.button3);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.groupBox1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "SA_CustSingle";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "客户信息";
			base.Load += new EventHandler(this.SA_CustSingle_Load);
			base.FormClosed += new FormClosedEventHandler(this.SA_CustSingle_FormClosed);
			base.KeyDown += new KeyEventHandler(this.SA_CustSingle_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			base.ResumeLayout(false);
		}

		public SA_CustSingle()
		{
			this.InitializeComponent();
		}

		private void SA_CustSingle_Load(object sender, EventArgs e)
		{
			// This must run before initUpdate. The SelectedValue assignments there can only match
			// items that init has already bound into the combos.
			this.init();
			this.initUpdate();
		}

		/// <summary>
		/// Each combo is bound with one column shown as text and another as its value: 名称 to 编号 for
		/// the category lists, and 姓名 to 工号 for staff. The category lists differ only in their 对应类别
		/// filter.
		/// </summary>
		public void init()
		{
			string sql = "select 编号,名称,[是否默认] from [系统_基础类别] where [对应类别] = 11";
			DbHelperSQL.BindDrop(sql, this.cmbCountryCode, "名称", "编号");
			sql = "select 编号,名称,是否默认 from [系统_基础类别] where [对应类别] = 13";
			DbHelperSQL.BindDrop(sql, this.cmbXY, "名称", "编号");
			sql = "select 编号,名称,是否默认 from [系统_基础类别] where [对应类别] = 14";
			DbHelperSQL.BindDrop(sql, this.cmbArea, "名称", "编号");
			sql = "select 编号,名称,是否默认 from [系统_基础类别] where [对应类别] = 3 ";
			DbHelperSQL.BindDrop(sql, this.cmbLevel, "名称", "编号");
			sql = "select 编号,名称,是否默认 from [系统_基础类别] where [对应类别] = 6";
			DbHelperSQL.BindDrop(sql, this.cmbPayType, "名称", "编号");
			sql = "select 编号,名称,是否默认 from [系统_基础类别] where [对应类别] = 5";
			DbHelperSQL.BindDrop(sql, this.cmbJSFS, "名称", "编号");
			sql = "select 编号,名称,是否默认 from [系统_基础类别] where [对应类别] = 12";
			DbHelperSQL.BindDrop(sql, this.cmbJSBZ, "名称", "编号");
			// The salesperson list holds only staff of department '85' who are marked 是否在职='是',
			// sorted by name. There is no 是否默认 column in the staff table, so the query supplies a
			// constant 0 to match the three-column shape of the category queries.
			sql = " SELECT [工号]  ,[姓名],0 as 是否默认  FROM [人事_员工信息]  where 部门='85'  and 是否在职='是' order by 姓名 ";
			DbHelperSQL.BindDrop(sql, this.cmbYWY, "姓名", "工号");
		}

		public void initUpdate()
		{
			// With no id the controls keep their designer defaults and whatever selections binding
			// left them with.
			if (this.id != "")
			{
				// Apostrophes in id are doubled so the value stays inside the quoted literal.
				string sql = " select * from [销售_客户档案] where 编号='" + this.id.ToString().Replace("'", "''") + "' ";
				DataTable dtable = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
				// If no row matches, the form stays blank but id remains set, so a later save
				// still takes the UPDATE branch.
				if (dtable.Rows.Count != 0)
				{
					this.txtCustNo.Text = dtable.Rows[0]["客户编码"].ToString();
					// The customer code is locked while editing an existing record. Reset unlocks
					// it.
					this.txtCustNo.Enabled = false;
					this.label1.Enabled = false;
					this.txtName.Text = dtable.Rows[0]["名称"].ToString();
					this.txtShort.Text = dtable.Rows[0]["简称"].ToString();
					// A blank stored value is skipped, so the combo keeps whatever selection
					// binding left it with.
					// The lookups hold 编号 as int, and Mono matches SelectedValue with Equals, so a
					// string would select nothing (.NET converts it).
					if (dtable.Rows[0]["国家编码"].ToString() != "")
					{
						this.cmbCountryCode.SelectedValue = Convert.ToInt32(dtable.Rows[0]["国家编码"].ToString());
					}
					if (dtable.Rows[0]["行业"].ToString() != "")
					{
						this.cmbXY.SelectedValue = Convert.ToInt32(dtable.Rows[0]["行业"].ToString());
					}
					if (dtable.Rows[0]["地区"].ToString() != "")
					{
						this.cmbArea.SelectedValue = Convert.ToInt32(dtable.Rows[0]["地区"].ToString());
					}
					this.txtAddr.Text = dtable.Rows[0]["地址"].ToString();
					this.txtPost.Text = dtable.Rows[0]["邮政编码"].ToString();
					this.txtQYFR.Text = dtable.Rows[0]["企业法人"].ToString();
					this.txtLinkman.Text = dtable.Rows[0]["联系人"].ToString();
					this.txtTel.Text = dtable.Rows[0]["电话"].ToString();
					this.txtPhone.Text = dtable.Rows[0]["手机"].ToString();
					this.txtFax.Text = dtable.Rows[0]["传真"].ToString();
					this.txtEmail.Text = dtable.Rows[0]["邮件"].ToString();
					this.txtUrl.Text = dtable.Rows[0]["网站"].ToString();
					this.txtGoodsAddr.Text = dtable.Rows[0]["送货地址"].ToString();
					this.txtTax.Text = dtable.Rows[0]["税率"].ToString();
					if (dtable.Rows[0]["客户级别"].ToString() != "")
					{
						this.cmbLevel.SelectedValue = Convert.ToInt32(dtable.Rows[0]["客户级别"].ToString());
					}
					if (dtable.Rows[0]["付款方式"].ToString() != "")
					{
						this.cmbPayType.SelectedValue = Convert.ToInt32(dtable.Rows[0]["付款方式"].ToString());
					}
					if (dtable.Rows[0]["结算方式"].ToString() != "")
					{
						this.cmbJSFS.SelectedValue = Convert.ToInt32(dtable.Rows[0]["结算方式"].ToString());
					}
					if (dtable.Rows[0]["结算币种"].ToString() != "")
					{
						this.cmbJSBZ.SelectedValue = Convert.ToInt32(dtable.Rows[0]["结算币种"].ToString());
					}
					if (dtable.Rows[0]["业务员工号"].ToString() != "")
					{
						// The staff query binds 工号 as its value, so this assignment passes the
						// text directly, unlike the category combos, which convert to int first.
						this.cmbYWY.SelectedValue = dtable.Rows[0]["业务员工号"].ToString();
					}
					this.txtRemark.Text = dtable.Rows[0]["备注"].ToString();
					// Because cmbType is editable, any stored category text is shown even if it
					// matches neither list item.
					this.cmbType.Text = dtable.Rows[0]["客户类别"].ToString();
					// An audit status of "1" disables both save buttons. The keyboard shortcuts
					// check those same Enabled flags, so the only remaining action is closing.
					if (dtable.Rows[0]["审核状态"].ToString() == "1")
					{
						this.button2.Enabled = false;
						this.button1.Enabled = false;
					}
				}
				dtable.Dispose();
			}
		}

		/// <summary>
		/// Only the text boxes, the code lock and the record id are cleared. The combos, tax rate
		/// and type keep their values, so consecutive entries reuse the previous selections.
		/// </summary>
		public void Reset()
		{
			this.txtCustNo.Text = "";
			this.txtName.Text = "";
			this.txtShort.Text = "";
			this.txtAddr.Text = "";
			this.txtPost.Text = "";
			this.txtLinkman.Text = "";
			this.txtTel.Text = "";
			this.txtPhone.Text = "";
			this.txtEmail.Text = "";
			this.txtFax.Text = "";
			this.txtGoodsAddr.Text = "";
			this.txtUrl.Text = "";
			this.txtRemark.Text = "";
			this.txtCustNo.Enabled = true;
			this.label1.Enabled = true;
			// With id empty, the next save goes through the INSERT branch and creates a new record
			// instead of overwriting the one just saved.
			this.id = "";
		}

		/// <summary>
		/// Returns 0 when validation fails, after showing a message; otherwise it returns
		/// ExecuteNonQuery's result. Both callers treat any value above 0 as success and otherwise
		/// leave the form untouched so the input can be corrected. The checks run in order: code
		/// present, name present, code unused.
		/// </summary>
		private int InsertOrUpdate()
		{
			if (this.txtCustNo.Text.Trim() == "")
			{
				MessageBox.Show("请输入客户编码!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return 0;
			}
			if (this.txtName.Text.Trim() == "")
			{
				MessageBox.Show("请输入客户名称!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return 0;
			}
			string sql = "";
			// Counts other rows that carry the same trimmed code. For example, when editing record
			// 7 with its code C001 unchanged, row 7 is excluded by 编号<>'7', the count is 0, and
			// the save proceeds. If another row already holds C001, the count is 1 and the save is
			// refused.
			sql = "SELECT count([编号])  FROM [销售_客户档案] where [客户编码]='" + this.txtCustNo.Text.Trim().Replace("'", "''") + "' and 编号<>'" + this.id.ToString().Replace("'", "''") + "' ";
			if (DbHelperSQL.ExecuteScalar(sql).ToString() != "0")
			{
				MessageBox.Show("客户编号错误:该编号已经使用,请重新输入!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return 0;
			}
			// The flag is 0 only when the displayed country text is exactly "中国". Any other
			// country, or an empty selection whose Text is "", produces 1.
			int CountryType = 0;
			if (this.cmbCountryCode.Text != "中国")
			{
				CountryType = 1;
			}
			if (this.id == "")
			{
				// Writes creator fields from frmLogin.loginCardNo, with a 创建日期 formatted from the
				// client clock, while 最后修改日期 comes from the server's getdate(). CountryType is
				// embedded as a quoted literal such as '1'.
				sql = "INSERT INTO [销售_客户档案]\r\n                       ([客户编码]\r\n                       ,[名称]\r\n                       ,[简称]\r\n                       ,[是否国外]\r\n                       ,[国家编码]\r\n                       ,[行业]\r\n                       ,[地区]\r\n                       ,[地址]\r\n                       ,[邮政编码]\r\n                       ,[企业法人]\r\n                       ,[联系人]\r\n                       ,[电话]\r\n                       ,[手机]\r\n                       ,[传真]\r\n                       ,[邮件]\r\n                       ,[网站]\r\n                       ,[送货地址]\r\n                       ,[客户级别]\r\n                       ,[付款方式]\r\n                       ,[结算方式]\r\n                       ,[结算币种]\r\n                       ,[备注]\r\n                       ,[创建人]\r\n                       ,[创建日期]\r\n                       ,税率\r\n                       ,[业务员工号],最后修改日期,[客户类别])\r\n                             VALUES\r\n                       (" + CommonUtil.QuotedToDBStr(this.txtCustNo.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtName.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtShort.Text.Trim()) + "\r\n                       ,'" + CountryType + "'\r\n                       ," + CommonUtil.QuotedToDBStr(this.cmbCountryCode.SelectedValue) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.cmbXY.SelectedValue) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.cmbArea.SelectedValue) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtAddr.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtPost.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtQYFR.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtLinkman.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtTel.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtPhone.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtFax.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtEmail.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtUrl.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtGoodsAddr.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.cmbLevel.SelectedValue) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.cmbPayType.SelectedValue) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.cmbJSFS.SelectedValue) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.cmbJSBZ.SelectedValue) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtRemark.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(frmLogin.loginCardNo) + "\r\n                       ," + CommonUtil.QuotedToDBStr(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.txtTax.Text.Trim()) + "\r\n                       ," + CommonUtil.QuotedToDBStr(this.cmbYWY.SelectedValue) + ",getdate(),'" + this.cmbType.Text.Replace("'", "''") + "'\r\n                        )";
			}
			else
			{
				// Sets 修改人 and 修改日期 in place of the creator fields, which keep their stored
				// values. Only the row whose 编号 equals id is targeted.
				sql = "UPDATE [销售_客户档案]\r\n                       SET [客户编码] = " + CommonUtil.QuotedToDBStr(this.txtCustNo.Text.Trim()) + "\r\n                          ,[名称] = " + CommonUtil.QuotedToDBStr(this.txtName.Text.Trim()) + "\r\n                          ,[简称] = " + CommonUtil.QuotedToDBStr(this.txtShort.Text.Trim()) + "\r\n                          ,[是否国外] = " + CommonUtil.QuotedToDBStr(CountryType.ToString()) + "\r\n                          ,[国家编码] = " + CommonUtil.QuotedToDBStr(this.cmbCountryCode.SelectedValue) + "\r\n                          ,[行业] = " + CommonUtil.QuotedToDBStr(this.cmbXY.SelectedValue) + "\r\n                          ,[地区] = " + CommonUtil.QuotedToDBStr(this.cmbArea.SelectedValue) + "\r\n                          ,[地址] = " + CommonUtil.QuotedToDBStr(this.txtAddr.Text.Trim()) + "\r\n                          ,[邮政编码] = " + CommonUtil.QuotedToDBStr(this.txtPost.Text.Trim()) + "\r\n                          ,[企业法人] = " + CommonUtil.QuotedToDBStr(this.txtQYFR.Text.Trim()) + "\r\n                          ,[联系人] = " + CommonUtil.QuotedToDBStr(this.txtLinkman.Text.Trim()) + "\r\n                          ,[电话] = " + CommonUtil.QuotedToDBStr(this.txtTel.Text.Trim()) + "\r\n                          ,[手机] = " + CommonUtil.QuotedToDBStr(this.txtPhone.Text.Trim()) + "\r\n                          ,[传真] = " + CommonUtil.QuotedToDBStr(this.txtFax.Text.Trim()) + "\r\n                          ,[邮件] = " + CommonUtil.QuotedToDBStr(this.txtEmail.Text.Trim()) + "\r\n                          ,[网站] = " + CommonUtil.QuotedToDBStr(this.txtUrl.Text.Trim()) + "\r\n                          ,[送货地址] = " + CommonUtil.QuotedToDBStr(this.txtGoodsAddr.Text.Trim()) + "\r\n                          ,[客户级别] = " + CommonUtil.QuotedToDBStr(this.cmbLevel.SelectedValue) + "\r\n                          ,[付款方式] = " + CommonUtil.QuotedToDBStr(this.cmbPayType.SelectedValue) + "\r\n                          ,[结算方式] = " + CommonUtil.QuotedToDBStr(this.cmbJSFS.SelectedValue) + "\r\n                          ,[结算币种] = " + CommonUtil.QuotedToDBStr(this.cmbJSBZ.SelectedValue) + "\r\n                          ,[备注] = " + CommonUtil.QuotedToDBStr(this.txtRemark.Text.Trim()) + "\r\n                          ,[修改人] = " + CommonUtil.QuotedToDBStr(frmLogin.loginCardNo) + "\r\n                          ,[修改日期] = " + CommonUtil.QuotedToDBStr(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "\r\n\r\n                          ,[税率] = " + CommonUtil.QuotedToDBStr(this.txtTax.Text.Trim()) + "\r\n                          ,[客户类别] = " + CommonUtil.QuotedToDBStr(this.cmbType.Text) + "\r\n\r\n\r\n                          ,[业务员工号] = " + CommonUtil.QuotedToDBStr(this.cmbYWY.SelectedValue) + "\r\n                         ,[最后修改日期] = getdate()   WHERE [编号] = '" + this.id.ToString().Replace("'", "''") + "'";
			}
			return DbHelperSQL.ExecuteNonQuery(sql);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Reset runs only after a positive result, so a rejected save keeps everything that
			// was typed.
			if (this.InsertOrUpdate() > 0)
			{
				this.Reset();
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			if (this.InsertOrUpdate() > 0)
			{
				// Close raises FormClosed, which refreshes the owner with the saved code.
				base.Close();
			}
		}

		private void button3_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void SA_CustSingle_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The form must be shown with an SA_CustManage as its Owner. A different owner type
			// makes this cast throw, and a null Owner makes the returnBind call throw.
			SA_CustManage frm = (SA_CustManage)base.Owner;
			// Passes whatever the code box holds at close, whether or not it was saved. After a
			// consecutive save, Reset has already emptied the box, so "" is sent.
			frm.returnBind(this.txtCustNo.Text.Trim());
		}

		private void SA_CustSingle_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so these shortcuts reach the form even while a child control has
			// focus. Ctrl+N saves and continues, Ctrl+S saves and closes, and Ctrl+F4 falls
			// through to Close. The saves run only while their buttons are enabled, so an approved
			// record stays unsaved.
			if (e.Control)
			{
				switch (e.KeyCode)
				{
				case Keys.N:
					if (this.button1.Enabled)
					{
						// Both handlers ignore sender and e, so nulls are passed.
						this.button1_Click(null, null);
					}
					// Returning here skips the Close below, so saving with Ctrl+N leaves the form
					// open.
					return;
				case Keys.S:
					if (this.button2.Enabled)
					{
						this.button2_Click(null, null);
					}
					return;
				case Keys.F4:
					break;
				default:
					// Any other Ctrl combination is ignored, and keys pressed without Ctrl never
					// reach the switch.
					return;
				}
				base.Close();
			}
		}

		private void txtTax_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The keystroke's event args go to the shared helper, which decides what happens to
			// each key typed into the tax rate.
			DbHelperSQL.checkTextboxIsDouble(e);
		}
	}
}
