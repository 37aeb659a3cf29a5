/*
 * Lets the user build a row-by-row filter over the columns of a DataTable and hands the resulting
 * condition string back to the form that opened it. On load, the table's columns fill the field
 * list, and any existing condition string is parsed back into rows of field, operator, value and
 * relation. Choosing a field shows a text, number-range or date-range editor based on its column
 * type, and the add button turns that editor's input into one or two rows. Confirming joins the
 * rows into an AND/OR string seeded with 1=1, stores it in the owner form's QueryTJ, calls that
 * form's reload method and closes. The load step parses the same string format that confirm
 * writes, so the two must change together.
 */
namespace WindowsFormsApplication1.Common
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using WindowsFormsApplication1.Base;
    using WindowsFormsApplication1.Buy;
    using WindowsFormsApplication1.FLGL;
    using WindowsFormsApplication1.Hr;
    using WindowsFormsApplication1.KPI;
    using WindowsFormsApplication1.Product;
    using WindowsFormsApplication1.Report;
    using WindowsFormsApplication1.Sale;
    using WindowsFormsApplication1.Salary;
    using WindowsFormsApplication1.Stock;
    using WindowsFormsApplication1.Sys;
    using WindowsFormsApplication1.YC;

    /// <summary>
    /// Works as an owned dialog: button2_Click reaches the caller only through Owner, so the result
    /// comes back as the owner's QueryTJ, not as a return value.
    /// </summary>
    public class frmQuery : Form
    {
        private Button btnAdd;
        private Button btnClose;
        private Button btnDel;
        private Button btnSave;
        /// <summary>
        /// Relation for new rows, offered as 并且 or 或者 and starting at 并且. button2_Click treats any
        /// text other than 并且, including typed text, as OR.
        /// </summary>
        private ComboBox cmbTiaoJian;
        /// <summary>
        /// Only the columns are read: they fill the field list and are the set of names
        /// button2_Click accepts. The rows are never touched.
        /// </summary>
        private DataTable dtFrom = new DataTable();
        /// <summary>
        /// dtp1 gives the lower date bound and dtp2 the upper, which button4_Click stretches to the
        /// end of that day.
        /// </summary>
        private DateTimePicker dtp1;
        private DateTimePicker dtp2;
        private IContainer components;
        private GroupBox groupBox1;
        /// <summary>
        /// Field list: column 条件字段 holds the column name, and the hidden 字段格式 holds the column's
        /// Type, which dvField_CurrentCellChanged reads back.
        /// </summary>
        private DataGridView gvField;
        /// <summary>
        /// Condition rows. Their cells are read by index 0 to 3 as field, operator, value and
        /// relation, so the column order set up in frmQuery_Load must not change.
        /// </summary>
        private DataGridView gvResult;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Shows the selected field name plus a full-width colon. button4_Click takes the field
        /// name from this label, so it is the only record of which field is selected.
        /// </summary>
        private Label lbFieldValue;
        /// <summary>
        /// Panels 1 to 3 are the text, number-range and date-range editors. They sit at the same
        /// location, and button4_Click decides which input to read by testing their visibility in
        /// that order.
        /// </summary>
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        /// <summary>
        /// Operator choice for text fields. rb1 (包含) starts checked, and when neither rb1 nor rb2
        /// is checked the row gets 不等于.
        /// </summary>
        private RadioButton rb1;
        private RadioButton rb2;
        private RadioButton rb3;
        /// <summary>
        /// Selects which owner form type button2_Click casts to and refreshes.
        /// </summary>
        private string strFrmName = "";
        /// <summary>
        /// Read only in the frmCorp case, where it picks bindDept or bindEmpType.
        /// </summary>
        private string strFunName = "";
        /// <summary>
        /// Condition received from the caller and parsed into rows on load. button2_Click builds
        /// its result fresh and does not write it back here.
        /// </summary>
        private string strQueryTJ = "";
        /// <summary>
        /// Bounds for the number range. Both start as "0" and go into rows as the trimmed text
        /// typed.
        /// </summary>
        private TextBox tbNum1;
        private TextBox tbNum2;
        private TextBox tbValue;

        /// <summary>
        /// button2_Click casts Owner to the type named by frmName, so the dialog must be shown with
        /// an owner of that type for the result to reach it. dt's column names must match the names
        /// used in QueryTJ for parsed rows to survive confirm.
        /// </summary>
        public frmQuery(DataTable dt, string QueryTJ, string frmName, string funName)
        {
            this.dtFrom = dt;
            this.strQueryTJ = QueryTJ;
            this.strFrmName = frmName;
            this.strFunName = funName;
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted literal; for example,
        /// O'Neil becomes O''Neil. A null cell becomes an empty string through Convert.ToString.
        /// </summary>
        private static string EscapeValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Confirm handler: walks gvResult top to bottom, turns each usable row into one clause
        /// appended to the seed, then hands the string to the owner and closes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Seeding with 1=1 gives every clause a left operand. The first clause appended always
            // leads with AND, and each later row with its own AND or OR. With no rows only this
            // seed is handed back, and it matches every record.
            string queryTJ = " 1=1 ";
            if (this.gvResult.Rows.Count > 0)
            {
                for (int i = 0; i < this.gvResult.Rows.Count; i++)
                {
                    // Skips rows whose field is not a column of dtFrom, such as rows parsed from
                    // an older string. A skipped row adds nothing and does not count as the first
                    // clause.
                    if (!this.dtFrom.Columns.Contains(Convert.ToString(this.gvResult.Rows[i].Cells[0].Value)))
                    {
                        continue;
                    }
                    // Rewrites the cell with the column's ColumnName as the table spells it, so
                    // the clause uses that exact name.
                    this.gvResult.Rows[i].Cells[0].Value = this.dtFrom.Columns[Convert.ToString(this.gvResult.Rows[i].Cells[0].Value)].ColumnName;
                    // Joining the first clause to the seed with OR would match every record.
                    if (queryTJ == " 1=1 ")
                    {
                        this.gvResult.Rows[i].Cells[3].Value = "并且";
                    }
                    // Operator mapping: 包含 becomes like '%v%', 不等于 becomes <>, 等于 becomes =, 从
                    // becomes >= and 到 becomes <=. Every value is written as a quoted literal,
                    // numbers included.
                    if (this.gvResult.Rows[i].Cells[1].Value.ToString() == "包含")
                    {
                        if (this.gvResult.Rows[i].Cells[3].Value.ToString() == "并且")
                        {
                            // Example: a first row Name, 包含, abc, 或者 is forced to 并且 and yields "
                            // 1=1  AND Name like '%abc%'". A later row Qty, 从, 5, 或者 then adds "
                            // OR Qty >= '5'".
                            queryTJ = queryTJ + " AND " + this.gvResult.Rows[i].Cells[0].Value + " like '%" + EscapeValue(this.gvResult.Rows[i].Cells[2].Value) + "%'";
                        }
                        else
                        {
                            queryTJ = queryTJ + " OR " + this.gvResult.Rows[i].Cells[0].Value + " like '%" + EscapeValue(this.gvResult.Rows[i].Cells[2].Value) + "%'";
                        }
                        continue;
                    }
                    if (this.gvResult.Rows[i].Cells[1].Value.ToString() == "不等于")
                    {
                        if (this.gvResult.Rows[i].Cells[3].Value.ToString() == "并且")
                        {
                            queryTJ = queryTJ + " AND " + this.gvResult.Rows[i].Cells[0].Value + " <> '" + EscapeValue(this.gvResult.Rows[i].Cells[2].Value) + "'";
                        }
                        else
                        {
                            queryTJ = queryTJ + " OR " + this.gvResult.Rows[i].Cells[0].Value + " <> '" + EscapeValue(this.gvResult.Rows[i].Cells[2].Value) + "'";
                        }
                        continue;
                    }
                    if (this.gvResult.Rows[i].Cells[1].Value.ToString() == "等于")
                    {
                        if (this.gvResult.Rows[i].Cells[3].Value.ToString() == "并且")
                        {
                            queryTJ = queryTJ + " AND " + this.gvResult.Rows[i].Cells[0].Value + " = '" + EscapeValue(this.gvResult.Rows[i].Cells[2].Value) + "'";
                        }
                        else
                        {
                            queryTJ = queryTJ + " OR " + this.gvResult.Rows[i].Cells[0].Value + " = '" + EscapeValue(this.gvResult.Rows[i].Cells[2].Value) + "'";
                        }
                        continue;
                    }
                    if (this.gvResult.Rows[i].Cells[1].Value.ToString() == "从")
                    {
                        if (this.gvResult.Rows[i].Cells[3].Value.ToString() == "并且")
                        {
                            queryTJ = queryTJ + " AND " + this.gvResult.Rows[i].Cells[0].Value + " >= '" + EscapeValue(this.gvResult.Rows[i].Cells[2].Value) + "'";
                        }
                        else
                        {
                            queryTJ = queryTJ + " OR " + this.gvResult.Rows[i].Cells[0].Value + " >= '" + EscapeValue(this.gvResult.Rows[i].Cells[2].Value) + "'";
                        }
                        continue;
                    }
                    // Any operator text other than the five above produces no clause for that row.
                    if (this.gvResult.Rows[i].Cells[1].Value.ToString() != "到")
                    {
                        continue;
                    }
                    if (this.gvResult.Rows[i].Cells[3].Value.ToString() == "并且")
                    {
                        queryTJ = queryTJ + " AND " + this.gvResult.Rows[i].Cells[0].Value + " <= '" + EscapeValue(this.gvResult.Rows[i].Cells[2].Value) + "'";
                        continue;
                    }
                    queryTJ = queryTJ + " OR " + this.gvResult.Rows[i].Cells[0].Value + " <= '" + EscapeValue(this.gvResult.Rows[i].Cells[2].Value) + "'";
                }
            }
            // Each case casts Owner to the named form, sets its QueryTJ and calls that form's
            // reload method. A name matching no case leaves the owner untouched, but the dialog
            // still closes.
            switch (this.strFrmName)
            {
                case "YC_Info":
                    ((YC_Info)base.Owner).QueryTJ = queryTJ;
                    ((YC_Info)base.Owner).bind();
                    break;

                // For frmCorp the reload method depends on strFunName. Any other value sets
                // QueryTJ without reloading.
                case "frmCorp":
                    {
                        Base_Corp owner = (Base_Corp)base.Owner;
                        owner.QueryTJ = queryTJ;
                        string str = this.strFunName;
                        if (str == "bindDept")
                        {
                            owner.bindDept();
                        }
                        else if (str == "bindEmpType")
                        {
                            owner.bindEmpType();
                        }
                        break;
                    }
                case "frmEmp":
                    ((Hr_Emp)base.Owner).QueryTJ = queryTJ;
                    ((Hr_Emp)base.Owner).bindEmp();
                    break;

                case "frmUser":
                    ((Sys_User)base.Owner).QueryTJ = queryTJ;
                    ((Sys_User)base.Owner).bindUser();
                    break;

                // This case only stores the string; the owner is not reloaded from here.
                case "frmProes":
                    ((SC_BOM)base.Owner).QueryTJ = queryTJ;
                    break;

                case "frmGoodsInfo":
                    ((frmGoodsInfo)base.Owner).QueryTJ = queryTJ;
                    ((frmGoodsInfo)base.Owner).bindGrid();
                    break;

                case "SA_Price":
                    ((SA_Price)base.Owner).QueryTJ = queryTJ;
                    ((SA_Price)base.Owner).bind();
                    break;

                case "SA_CustManage":
                    ((SA_CustManage)base.Owner).QueryTJ = queryTJ;
                    ((SA_CustManage)base.Owner).bindFrom();
                    break;

                case "SA_CustHP":
                    ((SA_CustHP)base.Owner).QueryTJ = queryTJ;
                    ((SA_CustHP)base.Owner).bindCust();
                    break;

                case "SA_Plan":
                    ((SA_Plan)base.Owner).QueryTJ = queryTJ;
                    ((SA_Plan)base.Owner).bind();
                    break;

                case "SA_Order":
                    ((SA_Order)base.Owner).QueryTJ = queryTJ;
                    ((SA_Order)base.Owner).bind();
                    break;

                case "SA_Back":
                    ((SA_Back)base.Owner).QueryTJ = queryTJ;
                    ((SA_Back)base.Owner).bind();
                    break;

                case "SA_Delivery":
                    ((SA_Delivery)base.Owner).QueryTJ = queryTJ;
                    ((SA_Delivery)base.Owner).bind();
                    break;

                case "SC_HPInfo":
                    ((SC_HPInfo)base.Owner).QueryTJ = queryTJ;
                    ((SC_HPInfo)base.Owner).bind();
                    break;

                case "SC_MainPlan":
                    ((SC_MainPlan)base.Owner).QueryTJ = queryTJ;
                    ((SC_MainPlan)base.Owner).bindFrom();
                    break;

                case "SC_MRPCreate":
                    ((SC_MRPCreate)base.Owner).QueryTJ = queryTJ;
                    ((SC_MRPCreate)base.Owner).bind2();
                    break;

                case "SC_PaiChan":
                    ((SC_PaiChan)base.Owner).QueryTJ = queryTJ;
                    ((SC_PaiChan)base.Owner).bind2();
                    break;

                case "SC_WW":
                    ((SC_WW)base.Owner).QueryTJ = queryTJ;
                    ((SC_WW)base.Owner).bind();
                    break;

                case "ST_Arrival":
                    ((ST_Arrival)base.Owner).QueryTJ = queryTJ;
                    ((ST_Arrival)base.Owner).bind();
                    break;

                case "ST_ProductStorage":
                    ((ST_ProductStorage)base.Owner).QueryTJ = queryTJ;
                    ((ST_ProductStorage)base.Owner).bind();
                    break;

                case "ST_OtherStorage":
                    ((ST_OtherStorage)base.Owner).QueryTJ = queryTJ;
                    ((ST_OtherStorage)base.Owner).bind();
                    break;

                case "SC_Transfer":
                    ((SC_Transfer)base.Owner).QueryTJ = queryTJ;
                    ((SC_Transfer)base.Owner).bind();
                    break;

                case "ST_SaleDelivery":
                    ((ST_SaleDelivery)base.Owner).QueryTJ = queryTJ;
                    ((ST_SaleDelivery)base.Owner).bind();
                    break;

                case "ST_Pick":
                    ((ST_Pick)base.Owner).QueryTJ = queryTJ;
                    ((ST_Pick)base.Owner).bind();
                    break;

                case "ST_InAndOut":
                    ((ST_InAndOut)base.Owner).QueryTJ = queryTJ;
                    ((ST_InAndOut)base.Owner).bind();
                    break;

                case "Buy_Request":
                    ((Buy_Request)base.Owner).QueryTJ = queryTJ;
                    ((Buy_Request)base.Owner).bind();
                    break;

                case "Buy_Order":
                    ((Buy_Order)base.Owner).QueryTJ = queryTJ;
                    ((Buy_Order)base.Owner).bind();
                    break;

                case "Buy_WWOrder":
                    ((Buy_WWOrder)base.Owner).QueryTJ = queryTJ;
                    ((Buy_WWOrder)base.Owner).bind();
                    break;

                case "Buy_HPInfo":
                    ((Buy_HPInfo)base.Owner).QueryTJ = queryTJ;
                    ((Buy_HPInfo)base.Owner).bind();
                    break;

                case "RP_SA_FHInfo":
                    ((RP_SA_FHInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_SA_FHInfo)base.Owner).bind();
                    break;

                case "RP_SA_JEInfo":
                    ((RP_SA_JEInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_SA_JEInfo)base.Owner).bind();
                    break;

                case "RP_CG_JEInfo":
                    ((RP_CG_JEInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_CG_JEInfo)base.Owner).bind();
                    break;

                case "RP_ST_DateJTInfo":
                    ((RP_ST_DateJTInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_ST_DateJTInfo)base.Owner).bind();
                    break;

                case "RP_ST_XCLInfo":
                    ((RP_ST_XCLInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_ST_XCLInfo)base.Owner).bind();
                    break;

                case "RP_ST_JCInfo":
                    ((RP_ST_JCInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_ST_JCInfo)base.Owner).bind();
                    break;

                case "Hr_CC":
                    ((Hr_CC)base.Owner).QueryTJ = queryTJ;
                    ((Hr_CC)base.Owner).bind();
                    break;

                case "Hr_QJ":
                    ((Hr_QJ)base.Owner).QueryTJ = queryTJ;
                    ((Hr_QJ)base.Owner).bind();
                    break;

                case "Hr_OverTime":
                    ((Hr_OverTime)base.Owner).QueryTJ = queryTJ;
                    ((Hr_OverTime)base.Owner).bind();
                    break;

                case "Hr_Class":
                    ((Hr_Class)base.Owner).QueryTJ = queryTJ;
                    ((Hr_Class)base.Owner).bind();
                    break;

                case "GX_Group":
                    ((GX_Group)base.Owner).QueryTJ = queryTJ;
                    ((GX_Group)base.Owner).bind();
                    break;

                case "GX_JK":
                    ((GX_JK)base.Owner).QueryTJ = queryTJ;
                    ((GX_JK)base.Owner).bind();
                    break;

                case "GX_TP":
                    ((GX_TP)base.Owner).QueryTJ = queryTJ;
                    ((GX_TP)base.Owner).bind();
                    break;

                case "GX_GongShu":
                    ((GX_GongShu)base.Owner).QueryTJ = queryTJ;
                    ((GX_GongShu)base.Owner).bind();
                    break;

                case "GX_PaiChan":
                    ((GX_PaiChan)base.Owner).QueryTJ = queryTJ;
                    ((GX_PaiChan)base.Owner).bind();
                    break;

                case "Hr_DateKQ":
                    ((Hr_DateKQ)base.Owner).QueryTJ = queryTJ;
                    ((Hr_DateKQ)base.Owner).bind();
                    break;

                case "RP_HR_HZInfo":
                    ((RP_HR_HZInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_HR_HZInfo)base.Owner).bind();
                    break;

                case "RP_Salary_HZInfo":
                    ((RP_Salary_HZInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_Salary_HZInfo)base.Owner).bind();
                    break;

                case "GX_FP":
                    ((GX_FP)base.Owner).QueryTJ = queryTJ;
                    ((GX_FP)base.Owner).bind();
                    break;

                case "RP_Salary_FPHZ":
                    ((RP_Salary_FPHZ)base.Owner).QueryTJ = queryTJ;
                    ((RP_Salary_FPHZ)base.Owner).bind();
                    break;

                case "Base_Goods":
                    ((Base_Goods)base.Owner).QueryTJ = queryTJ;
                    ((Base_Goods)base.Owner).bindGoodsGongXu();
                    break;

                case "Sys_ZW":
                    ((Sys_ZW)base.Owner).QueryTJ = queryTJ;
                    ((Sys_ZW)base.Owner).bind();
                    break;

                case "GX_BomPriceSingle":
                    ((GX_BomPriceSingle)base.Owner).QueryTJ = queryTJ;
                    ((GX_BomPriceSingle)base.Owner).bind();
                    break;

                case "RP_YY_SaleInfo":
                    ((RP_YY_SaleInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_YY_SaleInfo)base.Owner).bind();
                    break;

                case "RP_WW_SaleInfo":
                    ((RP_WW_SaleInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_WW_SaleInfo)base.Owner).bind();
                    break;

                case "RP_SC_SaleInfo":
                    ((RP_SC_SaleInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_SC_SaleInfo)base.Owner).bind();
                    break;

                case "RP_CG_SaleInfo":
                    ((RP_CG_SaleInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_CG_SaleInfo)base.Owner).bind();
                    break;

                case "RP_CK_LiuShuiInfo":
                    ((RP_CK_LiuShuiInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_CK_LiuShuiInfo)base.Owner).bind();
                    break;

                case "RP_CK_XCLInfo":
                    ((RP_CK_XCLInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_CK_XCLInfo)base.Owner).bind();
                    break;

                case "RP_Salary_RQ":
                    ((RP_Salary_RQ)base.Owner).QueryTJ = queryTJ;
                    ((RP_Salary_RQ)base.Owner).bind();
                    break;

                case "RP_Salary_PCWG":
                    ((RP_Salary_PCWG)base.Owner).QueryTJ = queryTJ;
                    ((RP_Salary_PCWG)base.Owner).bind();
                    break;

                case "GX_Salary":
                    ((GX_Salary)base.Owner).QueryTJ = queryTJ;
                    ((GX_Salary)base.Owner).bind();
                    break;

                case "RP_Salary_YHInfo":
                    ((RP_Salary_YHInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_Salary_YHInfo)base.Owner).bind();
                    break;

                case "RP_Salary_GXGZ":
                    ((RP_Salary_GXGZ)base.Owner).QueryTJ = queryTJ;
                    ((RP_Salary_GXGZ)base.Owner).bind();
                    break;

                case "RP_Salary_GXSC":
                    ((RP_Salary_GXSC)base.Owner).QueryTJ = queryTJ;
                    ((RP_Salary_GXSC)base.Owner).bind();
                    break;

                case "KPI_TYZB":
                    ((KPI_TYZB)base.Owner).QueryTJ = queryTJ;
                    ((KPI_TYZB)base.Owner).bind();
                    break;

                case "KPI_CJPH":
                    ((KPI_CJPH)base.Owner).QueryTJ = queryTJ;
                    ((KPI_CJPH)base.Owner).bind();
                    break;

                case "RP_KPI_BS":
                    ((RP_KPI_BS)base.Owner).QueryTJ = queryTJ;
                    ((RP_KPI_BS)base.Owner).bind();
                    break;

                case "RP_SC_HPInfo":
                    ((RP_SC_HPInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_SC_HPInfo)base.Owner).bind();
                    break;

                case "SC_DeptBF":
                    ((SC_DeptBF)base.Owner).QueryTJ = queryTJ;
                    ((SC_DeptBF)base.Owner).bind();
                    break;

                case "SC_MainPlanAllSingle":
                    ((SC_MainPlanAllSingle)base.Owner).QueryTJ = queryTJ;
                    ((SC_MainPlanAllSingle)base.Owner).bind();
                    break;

                case "SC_DeptCK":
                    ((SC_DeptCK)base.Owner).QueryTJ = queryTJ;
                    ((SC_DeptCK)base.Owner).bind();
                    break;

                case "Buy_Supplier":
                    ((Buy_Supplier)base.Owner).QueryTJ = queryTJ;
                    ((Buy_Supplier)base.Owner).bind();
                    break;

                case "RP_ST_JCInfoMoney":
                    ((RP_ST_JCInfoMoney)base.Owner).QueryTJ = queryTJ;
                    ((RP_ST_JCInfoMoney)base.Owner).bind();
                    break;

                case "RP_CK_TAIZHANGInfo":
                    ((RP_CK_TAIZHANGInfo)base.Owner).QueryTJ = queryTJ;
                    ((RP_CK_TAIZHANGInfo)base.Owner).bind();
                    break;

                case "RP_ST_HKHZ":
                    ((RP_CG_HKHZ)base.Owner).QueryTJ = queryTJ;
                    ((RP_CG_HKHZ)base.Owner).bind();
                    break;

                case "RP_SC_HPYC":
                    ((RP_SC_HPYC)base.Owner).QueryTJ = queryTJ;
                    ((RP_SC_HPYC)base.Owner).bind2("");
                    break;

                case "RP_SC_HPYC2":
                    ((RP_SC_HPYC2)base.Owner).QueryTJ = queryTJ;
                    ((RP_SC_HPYC2)base.Owner).bind2();
                    break;

                case "RP_ST_LLYJ":
                    ((RP_ST_LLYJ)base.Owner).QueryTJ = queryTJ;
                    ((RP_ST_LLYJ)base.Owner).bind();
                    break;

                case "ST_Inventory":
                    ((ST_Inventory)base.Owner).QueryTJ = queryTJ;
                    ((ST_Inventory)base.Owner).bind();
                    break;

                case "FLGL_Request":
                    ((FLGL_Request)base.Owner).QueryTJ = queryTJ;
                    ((FLGL_Request)base.Owner).bind();
                    break;

                case "FLGL_GH":
                    ((FLGL_GH)base.Owner).QueryTJ = queryTJ;
                    ((FLGL_GH)base.Owner).bind();
                    break;

                case "FLGL_LY":
                    ((FLGL_LY)base.Owner).QueryTJ = queryTJ;
                    ((FLGL_LY)base.Owner).bind();
                    break;

                case "FLGL_BS":
                    ((FLGL_BS)base.Owner).QueryTJ = queryTJ;
                    ((FLGL_BS)base.Owner).bind();
                    break;

                case "RP_SC_PCWG":
                    ((RP_SC_PCWG)base.Owner).QueryTJ = queryTJ;
                    ((RP_SC_PCWG)base.Owner).bind();
                    break;

                case "RP_SA_CBFX":
                    ((RP_SA_CBFX)base.Owner).QueryTJ = queryTJ;
                    ((RP_SA_CBFX)base.Owner).bind();
                    break;
            }
            // Closes whether or not a case matched, so the rows are lost unless the owner kept the
            // string.
            base.Close();
        }

        /// <summary>
        /// Closing here leaves the owner's QueryTJ and data as they were, since only button2_Click
        /// writes back.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Removes only the row holding the current cell, so a 从/到 pair added together must be
        /// deleted one row at a time.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.gvResult.CurrentRow != null)
            {
                this.gvResult.Rows.Remove(this.gvResult.CurrentRow);
            }
        }

        /// <summary>
        /// Add handler: reads whichever editor panel is visible and appends rows for the field
        /// named in lbFieldValue, using the relation in cmbTiaoJian. When all panels are still
        /// visible, as before any recognised type is selected, the text branch runs because panel1
        /// is tested first.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (this.panel1.Visible)
            {
                if (this.rb1.Checked)
                {
                    // Text field: one row, for example Name, 包含, abc, 并且, with the value trimmed.
                    this.gvResult.Rows.Add(new object[] { this.lbFieldValue.Text.Replace("：", ""), "包含", this.tbValue.Text.Trim(), this.cmbTiaoJian.Text.ToString() });
                }
                else if (this.rb2.Checked)
                {
                    this.gvResult.Rows.Add(new object[] { this.lbFieldValue.Text.Replace("：", ""), "等于", this.tbValue.Text.Trim(), this.cmbTiaoJian.Text.ToString() });
                }
                else
                {
                    this.gvResult.Rows.Add(new object[] { this.lbFieldValue.Text.Replace("：", ""), "不等于", this.tbValue.Text.Trim(), this.cmbTiaoJian.Text.ToString() });
                }
                // Only the text branch clears its input after adding.
                this.tbValue.Text = "";
            }
            else if (this.panel2.Visible)
            {
                // A number range becomes two rows sharing the same relation. For example, 5 to 10
                // with 并且 yields " AND Qty >= '5' AND Qty <= '10'" on confirm. With 或者, both rows
                // join by OR.
                this.gvResult.Rows.Add(new object[] { this.lbFieldValue.Text.Replace("：", ""), "从", this.tbNum1.Text.Trim(), this.cmbTiaoJian.Text.ToString() });
                this.gvResult.Rows.Add(new object[] { this.lbFieldValue.Text.Replace("：", ""), "到", this.tbNum2.Text.Trim(), this.cmbTiaoJian.Text.ToString() });
                this.tbNum1.Text = "";
                this.tbNum2.Text = "";
            }
            else
            {
                // The date branch runs whenever neither panel1 nor panel2 is visible, and it reads
                // the pickers.
                this.gvResult.Rows.Add(new object[] { this.lbFieldValue.Text.Replace("：", ""), "从", this.dtp1.Value.ToString("yyyy-MM-dd"), this.cmbTiaoJian.Text.ToString() });
                // Appending 23:59:59 to the upper day makes the <= bound include records from
                // anywhere in that day. The resulting value holds a space, which the five-token
                // case in frmQuery_Load puts back together.
                this.gvResult.Rows.Add(new object[] { this.lbFieldValue.Text.Replace("：", ""), "到", this.dtp2.Value.ToString("yyyy-MM-dd 23:59:59"), this.cmbTiaoJian.Text.ToString() });
            }
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Moving in the field list switches the editor to that field. CurrentRow is null when the
        /// grid has no current row. Under Mono the first added row becomes current before its values
        /// are set, so empty cells read as "" and frmQuery_Load selects the first field afterwards.
        /// </summary>
        private void dvField_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.gvField.CurrentRow != null)
            {
                // The hidden cell holds a Type object, so Convert.ToString yields its full name,
                // such as System.String, which is what selectField compares against.
                this.selectField(Convert.ToString(this.gvField.CurrentRow.Cells["条件字段"].Value), Convert.ToString(this.gvField.CurrentRow.Cells["字段格式"].Value));
            }
        }

        /// <summary>
        /// Builds both grids' columns, then turns the incoming condition string back into rows so
        /// the user can edit an earlier filter.
        /// </summary>
        private void frmQuery_Load(object sender, EventArgs e)
        {
            this.gvField.Columns.Add("条件字段", "条件字段");
            this.gvField.Columns.Add("字段格式", "字段格式");
            if (this.dtFrom.Columns.Count > 0)
            {
                for (int i = 0; i < this.dtFrom.Columns.Count; i++)
                {
                    // The 编号 column is never offered as a field.
                    if (this.dtFrom.Columns[i].ColumnName != "编号")
                    {
                        // Stores the column's DataType itself; its full name is what later selects
                        // the editor panel.
                        this.gvField.Rows.Add(new object[] { this.dtFrom.Columns[i].ColumnName, this.dtFrom.Columns[i].DataType });
                    }
                }
            }
            this.gvField.Columns["条件字段"].Width = 120;
            // The type column only feeds selectField and is kept out of view.
            this.gvField.Columns["字段格式"].Visible = false;
            // Shows the editor for the first field. With an empty table CurrentRow is null,
            // nothing is selected and all three panels stay visible.
            this.dvField_CurrentCellChanged(null, null);
            // Order matters: button2_Click reads these four cells by index.
            this.gvResult.Columns.Add("条件字段", "条件字段");
            this.gvResult.Columns.Add("操作符号", "操作符号");
            this.gvResult.Columns.Add("比较值", "比较值");
            this.gvResult.Columns.Add("条件关系", "条件关系");
            // Strips the seed that button2_Click always writes, so a string holding only " 1=1 "
            // yields no rows.
            this.strQueryTJ = this.strQueryTJ.Replace("1=1", "").Trim();
            if (this.strQueryTJ != "")
            {
                string[] strArray2;
                // Marks each connector and splits on it. For example, " AND Name like '%abc%'"
                // becomes "", then "— Name like '%abc%'". The leading empty piece is skipped
                // below.
                string[] strArray = (" " + this.strQueryTJ).Replace(" AND ", "￥— ").Replace(" OR ", "￥· ").Split(new char[] { '￥' });
                for (int j = 0; j < strArray.Length; j++)
                {
                    if (strArray[j].ToString() != "")
                    {
                        string[] textArray2;
                        // Maps connectors and operators back to their labels and strips the quote
                        // and percent wrappers. >=, <= and <> must be replaced before =, or they
                        // would become >等于 and similar. "— Name like '%abc%'" becomes "并且 Name 包含
                        // abc".
                        string s = strArray[j].Replace("—", "并且").Replace("·", "或者").Replace("like", "包含").Replace(">=", "从").Replace("<=", "到").Replace("<>", "不等于").Replace("=", "等于").Replace("'%", "").Replace("%'", "").Replace("'", "").Trim();
                        // Four tokens are relation, field, operator and value, and they are
                        // reordered into the grid's field, operator, value, relation layout.
                        if ((textArray2 = s.Trim().Split(new char[] { ' ' })).Length == 4)
                        {
                            this.gvResult.Rows.Add(new object[] { textArray2[1].ToString(), textArray2[2].ToString(), textArray2[3].ToString(), textArray2[0].ToString() });
                        }
                        else if ((strArray2 = s.Trim().Split(new char[] { ' ' })).Length == 5)
                        {
                            this.gvResult.Rows.Add(new object[] { strArray2[1].ToString(), strArray2[2].ToString(), strArray2[3].ToString() + " " + strArray2[4].ToString(), strArray2[0].ToString() });
                        }
                        else
                        {
                            this.gvResult.Rows.Add(new object[] { textArray2[1].ToString(), textArray2[2].ToString(), "", textArray2[0].ToString() });
                        }
                    }
                }
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Designer layout. The three editor panels share position and size so that only the
        /// visible one shows. btnAdd is wired to button4_Click, btnSave to button2_Click, btnDel
        /// and btnClose to their handlers, gvField's CurrentCellChanged to
        /// dvField_CurrentCellChanged, and Load to frmQuery_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmQuery));
            this.groupBox1 = new GroupBox();
            this.cmbTiaoJian = new ComboBox();
            this.label1 = new Label();
            this.panel3 = new Panel();
            this.dtp2 = new DateTimePicker();
            this.dtp1 = new DateTimePicker();
            this.label3 = new Label();
            this.panel2 = new Panel();
            this.tbNum1 = new TextBox();
            this.label2 = new Label();
            this.tbNum2 = new TextBox();
            this.panel1 = new Panel();
            this.rb3 = new RadioButton();
            this.rb2 = new RadioButton();
            this.rb1 = new RadioButton();
            this.tbValue = new TextBox();
            this.btnAdd = new Button();
            this.gvField = new DataGridView();
            this.lbFieldValue = new Label();
            this.gvResult = new DataGridView();
            this.btnClose = new Button();
            this.btnSave = new Button();
            this.btnDel = new Button();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.gvField).BeginInit();
            ((ISupportInitialize)this.gvResult).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.cmbTiaoJian);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.gvField);
            this.groupBox1.Controls.Add(this.lbFieldValue);
            this.groupBox1.Controls.Add(this.gvResult);
            this.groupBox1.Location = new Point(12, 0xc);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2dc, 0x10d);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
            this.cmbTiaoJian.FormattingEnabled = true;
            this.cmbTiaoJian.Items.AddRange(new object[] { "并且", "或者" });
            this.cmbTiaoJian.Location = new Point(0xa6, 0xde);
            this.cmbTiaoJian.Name = "cmbTiaoJian";
            this.cmbTiaoJian.Size = new Size(150, 20);
            this.cmbTiaoJian.TabIndex = 11;
            this.cmbTiaoJian.Text = "并且";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0xa6, 0xc4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "条件关系";
            this.panel3.Controls.Add(this.dtp2);
            this.panel3.Controls.Add(this.dtp1);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Location = new Point(0x92, 60);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0xc0, 0x70);
            this.panel3.TabIndex = 2;
            this.dtp2.Location = new Point(20, 0x4b);
            this.dtp2.Name = "dtp2";
            this.dtp2.Size = new Size(150, 0x15);
            this.dtp2.TabIndex = 12;
            this.dtp1.Location = new Point(20, 13);
            this.dtp1.Name = "dtp1";
            this.dtp1.Size = new Size(150, 0x15);
            this.dtp1.TabIndex = 11;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x34);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x11, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "至";
            this.panel2.Controls.Add(this.tbNum1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.tbNum2);
            this.panel2.Location = new Point(0x92, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0xc0, 0x70);
            this.panel2.TabIndex = 9;
            this.tbNum1.Location = new Point(20, 0x15);
            this.tbNum1.Name = "tbNum1";
            this.tbNum1.Size = new Size(150, 0x15);
            this.tbNum1.TabIndex = 11;
            this.tbNum1.Text = "0";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x11, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "至";
            this.tbNum2.Location = new Point(20, 0x4b);
            this.tbNum2.Name = "tbNum2";
            this.tbNum2.Size = new Size(150, 0x15);
            this.tbNum2.TabIndex = 1;
            this.tbNum2.Text = "0";
            this.tbNum2.TextChanged += new EventHandler(this.textBox2_TextChanged);
            this.panel1.Controls.Add(this.rb3);
            this.panel1.Controls.Add(this.rb2);
            this.panel1.Controls.Add(this.rb1);
            this.panel1.Controls.Add(this.tbValue);
            this.panel1.Location = new Point(0x92, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0xc0, 0x70);
            this.panel1.TabIndex = 8;
            this.rb3.AutoSize = true;
            this.rb3.Location = new Point(0x7d, 0x1a);
            this.rb3.Name = "rb3";
            this.rb3.Size = new Size(0x3b, 0x10);
            this.rb3.TabIndex = 4;
            this.rb3.Text = "不等于";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb2.AutoSize = true;
            this.rb2.Location = new Point(70, 0x1a);
            this.rb2.Name = "rb2";
            this.rb2.Size = new Size(0x2f, 0x10);
            this.rb2.TabIndex = 3;
            this.rb2.Text = "等于";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb1.AutoSize = true;
            this.rb1.Checked = true;
            this.rb1.Location = new Point(0x13, 0x1a);
            this.rb1.Name = "rb1";
            this.rb1.Size = new Size(0x2f, 0x10);
            this.rb1.TabIndex = 2;
            this.rb1.TabStop = true;
            this.rb1.Text = "包含";
            this.rb1.UseVisualStyleBackColor = true;
            this.tbValue.Location = new Point(0x13, 0x4b);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new Size(150, 0x15);
            this.tbValue.TabIndex = 1;
            this.btnAdd.Location = new Point(190, 0x11f);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(0x55, 0x1d);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加>>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.button4_Click);
            this.gvField.AllowUserToAddRows = false;
            this.gvField.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(0xee, 0xf8, 0xff);
            this.gvField.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gvField.BackgroundColor = Color.White;
            this.gvField.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.gvField.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
            this.gvField.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.gvField.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.WindowText;
            this.gvField.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            this.gvField.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.gvField.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.gvField.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvField.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.gvField.DefaultCellStyle.BackColor = SystemColors.Window;
            this.gvField.DefaultCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.gvField.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            this.gvField.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            this.gvField.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.gvField.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.gvField.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.gvField.Location = new Point(6, 10);
            this.gvField.Name = "gvField";
            this.gvField.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.gvField.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.gvField.RowHeadersDefaultCellStyle.BackColor = SystemColors.Control;
            this.gvField.RowHeadersDefaultCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.gvField.RowHeadersDefaultCellStyle.ForeColor = SystemColors.WindowText;
            this.gvField.RowHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            this.gvField.RowHeadersDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.gvField.RowHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.gvField.RowHeadersVisible = false;
            this.gvField.RowTemplate.Height = 0x17;
            this.gvField.Size = new Size(0x7b, 0xfd);
            this.gvField.TabIndex = 1;
            this.gvField.CurrentCellChanged += new EventHandler(this.dvField_CurrentCellChanged);
            this.lbFieldValue.AutoSize = true;
            this.lbFieldValue.Location = new Point(0xa6, 0x1d);
            this.lbFieldValue.Name = "lbFieldValue";
            this.lbFieldValue.Size = new Size(0, 12);
            this.lbFieldValue.TabIndex = 0;
            this.gvResult.AllowUserToAddRows = false;
            this.gvResult.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(0xee, 0xf8, 0xff);
            this.gvResult.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gvResult.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.gvResult.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
            this.gvResult.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.gvResult.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.WindowText;
            this.gvResult.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            this.gvResult.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.gvResult.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.gvResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvResult.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.gvResult.DefaultCellStyle.BackColor = SystemColors.Window;
            this.gvResult.DefaultCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.gvResult.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            this.gvResult.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            this.gvResult.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.gvResult.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.gvResult.Location = new Point(0x158, 10);
            this.gvResult.Name = "gvResult";
            this.gvResult.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.gvResult.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.gvResult.RowHeadersDefaultCellStyle.BackColor = SystemColors.Control;
            this.gvResult.RowHeadersDefaultCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.gvResult.RowHeadersDefaultCellStyle.ForeColor = SystemColors.WindowText;
            this.gvResult.RowHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            this.gvResult.RowHeadersDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.gvResult.RowHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.gvResult.RowHeadersVisible = false;
            this.gvResult.RowTemplate.Height = 0x17;
            this.gvResult.Size = new Size(0x17e, 0xfd);
            this.gvResult.TabIndex = 4;
            this.btnClose.Location = new Point(0x298, 0x11f);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x4e, 0x1d);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnSave.Location = new Point(580, 0x11f);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x4e, 0x1d);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.button2_Click);
            this.btnDel.Location = new Point(0x1f0, 0x11f);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(0x4e, 0x1d);
            this.btnDel.TabIndex = 5;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2f4, 0x148);
            base.Controls.Add(this.btnDel);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnAdd);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmQuery";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "筛选条件";
            base.Load += new EventHandler(this.frmQuery_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.gvField).EndInit();
            ((ISupportInitialize)this.gvResult).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Compares the type's full name. String shows the text panel, Int32, Double or Decimal the
        /// number range, and DateTime the date range. For any other type the panels keep the visibility
        /// they already had. The trailing full-width colon on the label is what button4_Click
        /// strips.
        /// </summary>
        private void selectField(string fieldName, string type)
        {
            this.lbFieldValue.Text = fieldName + "：";
            string str = type;
            if (str == "System.String")
            {
                // Exactly one panel is left visible for a recognised type, so button4_Click's
                // visibility tests pick the matching editor.
                this.panel1.Visible = true;
                this.panel2.Visible = false;
                this.panel3.Visible = false;
            }
            else if ((str == "System.Int32") || (str == "System.Double") || (str == "System.Decimal"))
            {
                this.panel1.Visible = false;
                this.panel2.Visible = true;
                this.panel3.Visible = false;
            }
            else if (str == "System.DateTime")
            {
                this.panel1.Visible = false;
                this.panel2.Visible = false;
                this.panel3.Visible = true;
            }
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
