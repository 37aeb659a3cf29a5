namespace WindowsFormsApplication1.Sale
{
    partial class SA_BackSingle
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SA_BackSingle));
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.货品编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.出货单号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.销售单号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbKHBM = new System.Windows.Forms.Label();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSaveAndNew = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnBackCheck = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.shadowPanel1 = new ShadowPanel.ShadowPanel();
            this.btnGetCust = new System.Windows.Forms.Button();
            this.txtTHYY = new LableUnderLine.LableUnderLine();
            this.pbStatus = new System.Windows.Forms.PictureBox();
            this.btnGetOrder = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtKH = new LableUnderLine.LableUnderLine();
            this.dtp1 = new System.Windows.Forms.DateTimePicker();
            this.lbHpName = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtTHDH = new System.Windows.Forms.TextBox();
            this.txtRemark = new LableUnderLine.LableUnderLine();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSHR = new LableUnderLine.LableUnderLine();
            this.label3 = new System.Windows.Forms.Label();
            this.txtXGR = new LableUnderLine.LableUnderLine();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCJR = new LableUnderLine.LableUnderLine();
            this.btnShow = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lblSum = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.shadowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // gv1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.gv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.货品编码,
            this.货品名称,
            this.规格,
            this.数量,
            this.单位,
            this.备注,
            this.出货单号,
            this.销售单号});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.gv1.Location = new System.Drawing.Point(6, 112);
            this.gv1.Name = "gv1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gv1.RowHeadersWidth = 15;
            this.gv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(1092, 314);
            this.gv1.TabIndex = 10;
            this.gv1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv1_CellEndEdit);
            this.gv1.CurrentCellDirtyStateChanged += new System.EventHandler(this.gv1_CurrentCellDirtyStateChanged);
            this.gv1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv1_CellEnter);
            // 
            // 货品编码
            // 
            this.货品编码.DataPropertyName = "货品编码";
            this.货品编码.HeaderText = "货品编码";
            this.货品编码.Name = "货品编码";
            this.货品编码.ReadOnly = true;
            this.货品编码.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.货品编码.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 货品名称
            // 
            this.货品名称.DataPropertyName = "货品名称";
            this.货品名称.HeaderText = "货品名称";
            this.货品名称.Name = "货品名称";
            this.货品名称.ReadOnly = true;
            this.货品名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.货品名称.Width = 120;
            // 
            // 规格
            // 
            this.规格.DataPropertyName = "规格";
            this.规格.HeaderText = "规格";
            this.规格.Name = "规格";
            this.规格.ReadOnly = true;
            this.规格.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.规格.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 数量
            // 
            this.数量.HeaderText = "数量";
            this.数量.Name = "数量";
            this.数量.ReadOnly = true;
            this.数量.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.数量.Width = 60;
            // 
            // 单位
            // 
            this.单位.HeaderText = "单位";
            this.单位.Name = "单位";
            this.单位.ReadOnly = true;
            this.单位.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.单位.Width = 60;
            // 
            // 备注
            // 
            this.备注.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            this.备注.ReadOnly = true;
            this.备注.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 出货单号
            // 
            this.出货单号.HeaderText = "出货单号";
            this.出货单号.Name = "出货单号";
            // 
            // 销售单号
            // 
            this.销售单号.HeaderText = "销售单号";
            this.销售单号.Name = "销售单号";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 122;
            this.label10.Text = "退货原因";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 106;
            this.label2.Text = "选择客户";
            // 
            // lbKHBM
            // 
            this.lbKHBM.AutoSize = true;
            this.lbKHBM.Location = new System.Drawing.Point(508, 525);
            this.lbKHBM.Name = "lbKHBM";
            this.lbKHBM.Size = new System.Drawing.Size(0, 12);
            this.lbKHBM.TabIndex = 139;
            this.lbKHBM.Visible = false;
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveAndClose.Location = new System.Drawing.Point(930, 512);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(67, 23);
            this.btnSaveAndClose.TabIndex = 18;
            this.btnSaveAndClose.Text = "保存关闭";
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // btnClose
            // 
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(1066, 512);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(56, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSaveAndNew
            // 
            this.btnSaveAndNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveAndNew.Location = new System.Drawing.Point(998, 512);
            this.btnSaveAndNew.Name = "btnSaveAndNew";
            this.btnSaveAndNew.Size = new System.Drawing.Size(67, 23);
            this.btnSaveAndNew.TabIndex = 19;
            this.btnSaveAndNew.Text = "连续保存";
            this.btnSaveAndNew.UseVisualStyleBackColor = true;
            this.btnSaveAndNew.Click += new System.EventHandler(this.btnSaveAndNew_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(868, 512);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(60, 23);
            this.btnPrint.TabIndex = 17;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnBackCheck
            // 
            this.btnBackCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBackCheck.Location = new System.Drawing.Point(807, 512);
            this.btnBackCheck.Name = "btnBackCheck";
            this.btnBackCheck.Size = new System.Drawing.Size(60, 23);
            this.btnBackCheck.TabIndex = 16;
            this.btnBackCheck.Text = "反审";
            this.btnBackCheck.UseVisualStyleBackColor = true;
            this.btnBackCheck.Click += new System.EventHandler(this.btnBackCheck_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheck.Location = new System.Drawing.Point(745, 512);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 23);
            this.btnCheck.TabIndex = 15;
            this.btnCheck.Text = "审核";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // shadowPanel1
            // 
            this.shadowPanel1.BackColor = System.Drawing.Color.White;
            this.shadowPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.shadowPanel1.Controls.Add(this.btnGetCust);
            this.shadowPanel1.Controls.Add(this.txtTHYY);
            this.shadowPanel1.Controls.Add(this.label10);
            this.shadowPanel1.Controls.Add(this.pbStatus);
            this.shadowPanel1.Controls.Add(this.gv1);
            this.shadowPanel1.Controls.Add(this.btnGetOrder);
            this.shadowPanel1.Controls.Add(this.label11);
            this.shadowPanel1.Controls.Add(this.txtKH);
            this.shadowPanel1.Controls.Add(this.dtp1);
            this.shadowPanel1.Controls.Add(this.lbHpName);
            this.shadowPanel1.Controls.Add(this.label9);
            this.shadowPanel1.Controls.Add(this.label12);
            this.shadowPanel1.Controls.Add(this.label2);
            this.shadowPanel1.Controls.Add(this.label15);
            this.shadowPanel1.Controls.Add(this.label17);
            this.shadowPanel1.Controls.Add(this.txtTHDH);
            this.shadowPanel1.Location = new System.Drawing.Point(3, 0);
            this.shadowPanel1.Name = "shadowPanel1";
            this.shadowPanel1.PanelColor = System.Drawing.Color.Empty;
            this.shadowPanel1.Size = new System.Drawing.Size(1115, 441);
            this.shadowPanel1.TabIndex = 146;
            // 
            // btnGetCust
            // 
            this.btnGetCust.BackColor = System.Drawing.SystemColors.Control;
            this.btnGetCust.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnGetCust.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGetCust.Location = new System.Drawing.Point(438, 46);
            this.btnGetCust.Name = "btnGetCust";
            this.btnGetCust.Size = new System.Drawing.Size(27, 23);
            this.btnGetCust.TabIndex = 125;
            this.btnGetCust.Text = "...";
            this.btnGetCust.UseVisualStyleBackColor = false;
            this.btnGetCust.Click += new System.EventHandler(this.btnGetCust_Click);
            // 
            // txtTHYY
            // 
            this.txtTHYY.Location = new System.Drawing.Point(88, 88);
            this.txtTHYY.Multiline = false;
            this.txtTHYY.Name = "txtTHYY";
            this.txtTHYY.ReadOnly = false;
            this.txtTHYY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTHYY.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTHYY.Size = new System.Drawing.Size(1010, 16);
            this.txtTHYY.TabIndex = 9;
            this.txtTHYY.TxtBackColor = System.Drawing.Color.White;
            // 
            // pbStatus
            // 
            this.pbStatus.Image = ((System.Drawing.Image)(resources.GetObject("pbStatus.Image")));
            this.pbStatus.Location = new System.Drawing.Point(110, 5);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(64, 24);
            this.pbStatus.TabIndex = 104;
            this.pbStatus.TabStop = false;
            this.pbStatus.Visible = false;
            this.pbStatus.VisibleChanged += new System.EventHandler(this.pbStatus_VisibleChanged);
            // 
            // btnGetOrder
            // 
            this.btnGetOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnGetOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnGetOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGetOrder.Location = new System.Drawing.Point(1070, 8);
            this.btnGetOrder.Name = "btnGetOrder";
            this.btnGetOrder.Size = new System.Drawing.Size(27, 23);
            this.btnGetOrder.TabIndex = 3;
            this.btnGetOrder.Text = "...";
            this.btnGetOrder.UseVisualStyleBackColor = false;
            this.btnGetOrder.Click += new System.EventHandler(this.btnGetOrder_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(9, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 19);
            this.label11.TabIndex = 96;
            this.label11.Text = "销售退货";
            // 
            // txtKH
            // 
            this.txtKH.Enabled = false;
            this.txtKH.Location = new System.Drawing.Point(87, 53);
            this.txtKH.Multiline = false;
            this.txtKH.Name = "txtKH";
            this.txtKH.ReadOnly = false;
            this.txtKH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtKH.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtKH.Size = new System.Drawing.Size(345, 16);
            this.txtKH.TabIndex = 6;
            this.txtKH.TxtBackColor = System.Drawing.Color.White;
            // 
            // dtp1
            // 
            this.dtp1.Location = new System.Drawing.Point(763, 11);
            this.dtp1.Name = "dtp1";
            this.dtp1.Size = new System.Drawing.Size(118, 21);
            this.dtp1.TabIndex = 1;
            // 
            // lbHpName
            // 
            this.lbHpName.AutoSize = true;
            this.lbHpName.Location = new System.Drawing.Point(326, 35);
            this.lbHpName.Name = "lbHpName";
            this.lbHpName.Size = new System.Drawing.Size(0, 12);
            this.lbHpName.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Blue;
            this.label9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(720, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 16);
            this.label9.TabIndex = 89;
            this.label9.Text = "日期";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(321, 138);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(0, 12);
            this.label12.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(476, 138);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0, 12);
            this.label15.TabIndex = 13;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Blue;
            this.label17.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(883, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 16);
            this.label17.TabIndex = 4;
            this.label17.Text = "单号";
            // 
            // txtTHDH
            // 
            this.txtTHDH.BackColor = System.Drawing.Color.White;
            this.txtTHDH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTHDH.Enabled = false;
            this.txtTHDH.Location = new System.Drawing.Point(927, 10);
            this.txtTHDH.Name = "txtTHDH";
            this.txtTHDH.Size = new System.Drawing.Size(142, 21);
            this.txtTHDH.TabIndex = 2;
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = System.Drawing.SystemColors.Control;
            this.txtRemark.Location = new System.Drawing.Point(56, 485);
            this.txtRemark.Multiline = false;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ReadOnly = false;
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRemark.Size = new System.Drawing.Size(1062, 16);
            this.txtRemark.TabIndex = 14;
            this.txtRemark.TxtBackColor = System.Drawing.SystemColors.Control;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 489);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 154;
            this.label1.Text = "备  注";
            // 
            // txtSHR
            // 
            this.txtSHR.Enabled = false;
            this.txtSHR.Location = new System.Drawing.Point(441, 459);
            this.txtSHR.Multiline = false;
            this.txtSHR.Name = "txtSHR";
            this.txtSHR.ReadOnly = false;
            this.txtSHR.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSHR.Size = new System.Drawing.Size(124, 16);
            this.txtSHR.TabIndex = 13;
            this.txtSHR.TxtBackColor = System.Drawing.SystemColors.Control;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.Location = new System.Drawing.Point(394, 463);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 152;
            this.label3.Text = "审核人";
            // 
            // txtXGR
            // 
            this.txtXGR.Enabled = false;
            this.txtXGR.Location = new System.Drawing.Point(249, 458);
            this.txtXGR.Multiline = false;
            this.txtXGR.Name = "txtXGR";
            this.txtXGR.ReadOnly = false;
            this.txtXGR.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtXGR.Size = new System.Drawing.Size(124, 16);
            this.txtXGR.TabIndex = 12;
            this.txtXGR.TxtBackColor = System.Drawing.SystemColors.Control;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Enabled = false;
            this.label6.Location = new System.Drawing.Point(202, 463);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 150;
            this.label6.Text = "修改人";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Enabled = false;
            this.label7.Location = new System.Drawing.Point(12, 460);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 149;
            this.label7.Text = "创建人";
            // 
            // txtCJR
            // 
            this.txtCJR.Enabled = false;
            this.txtCJR.Location = new System.Drawing.Point(56, 456);
            this.txtCJR.Multiline = false;
            this.txtCJR.Name = "txtCJR";
            this.txtCJR.ReadOnly = false;
            this.txtCJR.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCJR.Size = new System.Drawing.Size(124, 16);
            this.txtCJR.TabIndex = 11;
            this.txtCJR.TxtBackColor = System.Drawing.SystemColors.Control;
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.SystemColors.Control;
            this.btnShow.Location = new System.Drawing.Point(409, 517);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(26, 20);
            this.btnShow.TabIndex = 155;
            this.btnShow.Text = "...";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Visible = false;
            // 
            // button1
            // 
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(669, 512);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(71, 23);
            this.button1.TabIndex = 156;
            this.button1.Text = "选择货品";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblSum
            // 
            this.lblSum.AutoSize = true;
            this.lblSum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSum.ForeColor = System.Drawing.Color.Red;
            this.lblSum.Location = new System.Drawing.Point(12, 517);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(112, 12);
            this.lblSum.TabIndex = 171;
            this.lblSum.Text = "合计：数量[0.00]";
            // 
            // SA_BackSingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1130, 542);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSHR);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtXGR);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtCJR);
            this.Controls.Add(this.shadowPanel1);
            this.Controls.Add(this.btnSaveAndClose);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSaveAndNew);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnBackCheck);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.lbKHBM);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SA_BackSingle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "退货信息";
            this.Load += new System.EventHandler(this.SA_BackSingle_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SA_BackSingle_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.shadowPanel1.ResumeLayout(false);
            this.shadowPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbKHBM;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSaveAndNew;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnBackCheck;
        private System.Windows.Forms.Button btnCheck;
        private ShadowPanel.ShadowPanel shadowPanel1;
        private System.Windows.Forms.PictureBox pbStatus;
        private System.Windows.Forms.Button btnGetOrder;
        private System.Windows.Forms.Label label11;
        private LableUnderLine.LableUnderLine txtKH;
        private System.Windows.Forms.DateTimePicker dtp1;
        private System.Windows.Forms.Label lbHpName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtTHDH;
        private LableUnderLine.LableUnderLine txtTHYY;
        private LableUnderLine.LableUnderLine txtRemark;
        private System.Windows.Forms.Label label1;
        private LableUnderLine.LableUnderLine txtSHR;
        private System.Windows.Forms.Label label3;
        private LableUnderLine.LableUnderLine txtXGR;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private LableUnderLine.LableUnderLine txtCJR;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnGetCust;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 出货单号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售单号;
        private System.Windows.Forms.Label lblSum;
    }
}
