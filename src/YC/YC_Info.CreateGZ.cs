/*
 * Rebuilds one employee's records for the month picked in cmbSelectYear and cmbSelectMonth across
 * the tables [验厂_工资表], [验厂_工数表] and [验厂_考核表]. It first deletes that month's rows and re-inserts
 * piece rows from four work and 特批 sources. Rows dated on days whose attendance record has no
 * punch times are then moved onto randomly chosen punched days. Next it creates the wage row,
 * either as zeros or copied from [人事_工资_工资统计], and recomputes its hour-based pay parts. Any amount
 * above that hour-based pay becomes 绩效奖金 plus score rows, or is spread over piece rows as 奖金 and
 * 挽回损失. The steps run in this order because each later query reads rows written by an earlier one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using WindowsFormsApplication1.YC;

namespace WindowsFormsApplication1.YC
{
    public partial class YC_Info : Form
    {
        /// <summary>
        /// myCardNo is the employee's 工号. The period comes from the year and month combo boxes.
        /// Every write is a separate DbHelperSQL call, and errors only reach the catch at the end.
        /// </summary>
        private void CreateGZ(string myCardNo)
        {
            try
            {
                if (myCardNo != null)
                {
                    // Doubles each apostrophe so the id can sit inside the single-quoted SQL
                    // literals built below. A null id is passed on unchanged.
                    myCardNo = myCardNo.Replace("'", "''");
                }

                // Defaults for the hourly rate and the two score divisors. They stay in use when
                // [验厂_初始设置] has no row for the chosen year and month.
                double M_Money = 8;
                double Percent = 1.44;
                double Percent2 = 1.25;


                System.Data.DataTable Tab_Top;
                Tab_Top = DbHelperSQL.ExecuteDataSet(" SELECT [编号],[时薪] ,[提成系数],[提成系数2] FROM [验厂_初始设置]  where 年份='" + cmbSelectYear.Text.Replace("'", "''") + "' and 月份='" + cmbSelectMonth.Text.Replace("'", "''") + "' ").Tables[0];
                // Only the first matching settings row is read. Any later rows are ignored.
                if (Tab_Top.Rows.Count != 0)
                {
                    M_Money = Convert.ToDouble(Tab_Top.Rows[0]["时薪"].ToString());
                    Percent = Convert.ToDouble(Tab_Top.Rows[0]["提成系数"].ToString());
                    Percent2 = Convert.ToDouble(Tab_Top.Rows[0]["提成系数2"].ToString());
                }
                Tab_Top.Dispose();


                DateTime time;
                DateTime time2;
                // Builds the first day of the month from the combo texts. Text that does not parse
                // throws, and the catch shows the message. time2 is that day plus one month minus
                // one day, so it is the month's last day.
                time = Convert.ToDateTime(cmbSelectYear.Text + "-" + cmbSelectMonth.Text + "-01");
                time2 = time.AddMonths(1);
                time2 = time2.AddDays(-1);

                string SQLStringUpdate = "";


                // The wage row for a month is keyed by the month's first day, while piece rows are
                // matched by a date range and score rows by year and month. Deleting all three
                // first means a rerun replaces the data instead of adding duplicates.
                SQLStringUpdate = " delete from [验厂_工资表] where 日期='" + time.ToString("yyyy-MM-dd") + "' and 工号='" + myCardNo + "' ";

                SQLStringUpdate = SQLStringUpdate + " delete from [验厂_工数表] where 工号='" + myCardNo + "' and [生产日期]>='" + time.ToString("yyyy-MM-dd") + "' and 生产日期<='" + time2.ToString("yyyy-MM-dd") + "' ";
                SQLStringUpdate = SQLStringUpdate + " delete from [验厂_考核表] where 工号='" + myCardNo + "' and 年份='" + time.Year + "' and 月份='" + time.Month + "' ";
                DbHelperSQL.ExecuteNonQueryNoTran(SQLStringUpdate);




                // Unions four sources. The first is approved individual work records. The second
                // is approved group records, split by the member's sum of 工时*分值 over the record's
                // total; for example, 6 of 10 gives 0.6 of the quantity and amount. The third is
                // individual 特批 amounts as quantity 1, and the fourth is group 特批 split the same
                // way. Only rows inside the month and for this employee are kept. 挽回损失 and 奖金
                // start at 0 and may be filled later.
                SQLStringUpdate = " insert into [验厂_工数表] (  [生产日期],[工号]   ,[产品]   ,工序编码  ,[工序名称]   ,[数量]   ,[单价]   ,[小计]   ,[挽回损失]   ,[奖金] )  select abc.[生产日期] AS MDate, abc.用户编号 as 工号,                    abc.产品名称 as 产品,abc.[零件ERP] as 工序编码,[零件名称] as 工序名称,                     CAST(abc.[数量] AS numeric(9, 3)) AS Quantity,                    CAST(ISNULL(abc.[单价], 0) AS numeric(9, 3)) AS Price,                     CAST(ISNULL(abc.[计件工资], 0) AS numeric(9, 2)) AS JjGz,0,0                      from                                 (                         SELECT A.[生产日期],A.[创建日期] as [录入日期],A.工号 [用户编号],C.[货品名称]  as 产品名称,                      A.[工序编码] as [零件ERP],B.[工序名称]  [零件名称],A.[数量], A.[当前单价] [单价], 	                    A.[数量] * A.[当前单价] as 计件工资                       FROM [View_人事_工资_工数] A left join                       [生产_工序流程] B on A.[工序编码] =B.[工序编码]                      left join  生产_货品物料 c on B.[对应货品编码] = c.[货品编码]                      where A.[是否群组作业]='个人' and A.审核状态=1                     UNION ALL                     select c.[生产日期],c.录入日期, a.成员编号 as [用户编号] ,c.产品名称 as 产品名称,                     c.[零件ERP],c.[零件名称],c.数量 * a.个人贡献/ b.总贡献 as 数量,c.[单价],                     isnull(c.[数量] * c.单价,0) * a.个人贡献/ b.总贡献 as 金额                     from (                           SELECT 工号 as 成员编号,[工数记录编号] as [对应生产记录]                                 ,sum(工时 * [分值]) as 个人贡献                      FROM [View_人事_工资_工数分摊]                     where   1=1 group by 工号,[工数记录编号]                   ) a                        left join                         (                               select  sum(工时 * [分值]) as 总贡献                      , [工数记录编号] as 对应生产记录                     from [View_人事_工资_工数分摊]                       where   1=1                      group by [工数记录编号]                       ) b on a.[对应生产记录]=b.对应生产记录                          left join 	                     (	                     SELECT A.[生产日期],A.[创建日期] as [录入日期],A.工号 [用户编号],C.[货品名称]  as 产品名称, 	                      A.[工序编码] as [零件ERP],B.[工序名称]  [零件名称],A.[数量], A.[当前单价] [单价], 		                    A.[数量] * A.[当前单价] as 计件工资,A.编号 	                      FROM [View_人事_工资_工数] A left join  	                     [生产_工序流程] B on A.[工序编码] =B.[工序编码]                      	                    left join  生产_货品物料 c on B.[对应货品编码] = c.[货品编码] 	                     where A.[是否群组作业]='群组' and A.审核状态=1 	                    )  C on a.对应生产记录=C.编号                     UNION ALL                     SELECT                      [生产日期],创建日期 [录入日期],工号 [用户编号],'特批' as 产品名称,'' as 零件ERP,'特批' as 零件名称,1 as 数量,[金额] as 单价,                     [金额] as 计件工资                     	                      FROM [人事_工资_特批]  where 是否群组作业='个人' and [审核状态]='1'  union all                     select                     c.[生产日期],c.创建日期 [录入日期],a.工号 as [用户编号],'特批' as 产品名称,'' as 零件ERP,                     '特批' as 零件名称,1 as 数量,isnull(c.金额,0) * a.个人贡献/ b.总贡献 as 单价,                     isnull(c.金额,0) * a.个人贡献/ b.总贡献 as 计件工资                     from (                          SELECT 工号,[特批记录编号] as [对应生产记录]       ,sum(工时 * 分值) as 个人贡献                     FROM [人事_工资_特批分摊]                       group by 工号,[特批记录编号]                     ) a       left join        (                          select  sum(工时 * 分值) as 总贡献                      , [特批记录编号] as 对应生产记录                     from [人事_工资_特批分摊]                     group by [特批记录编号]                       ) b on a.[对应生产记录]=b.对应生产记录                          left join   [人事_工资_特批]   c on a.[对应生产记录]=c.编号                           where C.是否群组作业='群组' and C.[审核状态]='1'                     ) abc where abc.生产日期>='" + time.ToString("yyyy-MM-dd") + "' and abc.生产日期<='" + time2.ToString("yyyy-MM-dd") + "' and abc.用户编号='" + myCardNo + "' ";

                DbHelperSQL.ExecuteNonQueryNoTran(SQLStringUpdate);





                Random r;
                r = new Random();
                int nNum;
                string strDate;
                // Counts the month's attendance days that have at least one punch field filled.
                // The loop below needs this count both as a guard and as the range for its random
                // pick.
                nNum = Convert.ToInt32(DbHelperSQL.ExecuteScalar(@"    SELECT count(日期)

                      FROM [验厂_考勤明细] where 工号='" + myCardNo + "' and 日期>='" + time.ToString("yyyy-MM-dd") + "' and 日期<='" + time2.ToString("yyyy-MM-dd") + @"'
                    and  (上班1<>'' or 上班2<>'' or 下班1<>''  or 下班2<>'' 
                     or 加班上班1<>''  or 加班下班1<>'' 
                     or 加班上班2<>''  or 加班上班2<>'')   "));
                System.Data.DataTable mTab;
                string mQcsql;
                // Visits every calendar day of the month, both ends included.
                for (System.DateTime t = time; t <= time2; t = t.AddDays(1))
                {
                    mQcsql = @"   SELECT [编号]
                              ,[工号]
                              ,[上班1]
                              ,[下班1]
                              ,[上班2]
                              ,[下班2]
                              ,[加班上班1]
                              ,[加班下班1]
                              ,[加班上班2]
                              ,[加班下班2] FROM [验厂_考勤明细] where 工号='" + myCardNo + "' and 日期='" + t.ToString("yyyy-MM-dd") + "' ";
                    mTab = DbHelperSQL.ExecuteDataSet(mQcsql).Tables[0];
                    // The move only happens when the day has an attendance row whose punch fields
                    // are all empty. Days with no attendance row at all are left alone, and so is
                    // the whole month when no punched day exists.
                    if (nNum > 0 && mTab.Rows.Count != 0 && mTab.Rows[0]["上班1"].ToString() == "" && mTab.Rows[0]["上班2"].ToString() == "" && mTab.Rows[0]["下班1"].ToString() == "" && mTab.Rows[0]["下班2"].ToString() == "" && mTab.Rows[0]["加班上班1"].ToString() == "" && mTab.Rows[0]["加班下班1"].ToString() == "" && mTab.Rows[0]["加班上班2"].ToString() == "" && mTab.Rows[0]["加班下班2"].ToString() == "")
                    {
                        // r.Next(nNum)+1 yields k from 1 to nNum. The inner query takes the k
                        // latest punched dates and the outer query returns the oldest of them,
                        // which is the k-th latest punched date. With 20 punched days, k=1 picks
                        // the latest one and k=20 picks the earliest.
                        strDate = DbHelperSQL.ExecuteScalar(@"    SELECT top 1 日期 FROM (SELECT top " + (r.Next(nNum) + 1) + @" 日期 

                         FROM [验厂_考勤明细] where 工号='" + myCardNo + "' and 日期>='" + time.ToString("yyyy-MM-dd") + "' and 日期<='" + time2.ToString("yyyy-MM-dd") + @"'
                         and  (上班1<>'' or 上班2<>'' or 下班1<>''  or 下班2<>'' 

                         or 加班上班1<>''  or 加班下班1<>'' 
                         or 加班上班2<>''  or 加班上班2<>'')   order by 日期  desc ) T order by 日期 asc ");

                        // Moves every piece row of this employee on the empty day to the chosen
                        // date. That date is inside the same month, so the monthly sums used later
                        // do not change.
                        SQLStringUpdate = " update [验厂_工数表]  set 生产日期='" + strDate + "'   where 工号='" + myCardNo + "' and 生产日期='" + t.ToString("yyyy-MM-dd") + "'  ";
                        DbHelperSQL.ExecuteNonQueryNoTran(SQLStringUpdate);
                    }
                    mTab.Dispose();
                }



                // ExecuteScalar's result is compared as the string "0". The count only includes
                // rows whose employee is flagged in [人事_员工信息].
                if (DbHelperSQL.ExecuteScalar("select count(编号) from  [人事_工资_工资统计] where 日期='" + time.ToString("yyyy-MM-dd") + "' and 工号='" + myCardNo + "'  and 工号 in (select 工号 from [人事_员工信息] where [是否需验厂]='是' )") == "0")
                {

                    // With no source payroll row, a placeholder wage row is inserted with the
                    // current rate and zeros. Its zero total later sends it to the branch that
                    // sets the total to the hour-based pay.
                    SQLStringUpdate = @" insert into [验厂_工资表] ([工号]
                  ,[日期]
                  ,[时薪]
                  ,[应发合计]
                  ,[社保]
                  ,[个税]
                  ,[自费伙食]
                  ,[借款]
                  ,[实发工资] ) SELECT '" + myCardNo + @"'
                      ,'" + time.ToString("yyyy-MM-dd") + @"'
                      ,'" + M_Money + @"'
                      ,0
                      ,0      
                      ,0            
                      ,0
                      ,0
                      ,0 ";
                    DbHelperSQL.ExecuteNonQueryNoTran(SQLStringUpdate);
                }
                else
                {
                    // Copies the payroll row. The total is 应发工资 minus the five listed deductions,
                    // and 伙食 is stored as 自费伙食.
                    SQLStringUpdate = @" insert into [验厂_工资表] ([工号]
                  ,[日期]
                  ,[时薪]
                  ,[应发合计]
                  ,[社保]
                  ,[个税]
                  ,[自费伙食]
                  ,[借款]
                  ,[实发工资] ) SELECT [工号]
                      ,[日期]
                      ,'" + M_Money + @"'
                      ,[应发工资] - [缺勤扣款]-[特批扣款]-[迟到扣款]-[早退扣款]-[深夜伙食]
                      ,[社保]       
                      ,[个税]              
                      ,[伙食]
                      ,[借款]
                      ,[实发工资]
              
                  FROM [人事_工资_工资统计] where 日期='" + time.ToString("yyyy-MM-dd") + "' and 工号='" + myCardNo + "'  and 工号 in (select 工号 from [人事_员工信息] where [是否需验厂]='是' ) ";
                    DbHelperSQL.ExecuteNonQueryNoTran(SQLStringUpdate);
                }



                // Runs only when 当前月薪 is not "0" and the employee's 员工类别 is not '45'. In that case
                // the month's '特批' piece amounts are taken off both the total and the net pay of
                // the wage row.
                if (DbHelperSQL.ExecuteScalar(" select 当前月薪 from 人事_员工信息  where  工号='" + myCardNo + "' ") != "0" && DbHelperSQL.ExecuteScalar("SELECT   count(编号) FROM [人事_员工信息] where 工号='" + myCardNo + "' and 员工类别='45' ") == "0")
                {
                    string strSuiPian;
                    // The sum comes back as text and is concatenated straight into the arithmetic
                    // of the next UPDATE. isnull makes it 0 when no rows match.
                    strSuiPian = DbHelperSQL.ExecuteScalar(" select isnull(sum(小计),0) from [验厂_工数表] where  产品='特批' and 工号='" + myCardNo + "' and [生产日期]>='" + time.ToString("yyyy-MM-dd") + "' and [生产日期]<='" + time2.ToString("yyyy-MM-dd") + "' ");
                    DbHelperSQL.ExecuteNonQueryNoTran(" update [验厂_工资表] set [应发合计]=[应发合计]-" + strSuiPian + " ,[实发工资]=[实发工资]-" + strSuiPian + " where 工号='" + myCardNo + "' and [日期]='" + time.ToString("yyyy-MM-dd") + "' ");
                }


                // Joins the wage row with employee data and with the month's attendance sums per
                // 工号. 休假时数 counts 8 hours for each attendance row that has a non-empty 备注 and
                // 法定假日加班时 equal to 0.
                SQLStringUpdate = @"select A.[编号]
                          ,A.[工号]
                          ,A.[姓名]
                          ,A.[部门]
                          ,A.[时薪]
                 
         
                          ,A.[应发合计]
                          ,A.[社保]
                          ,A.[个税]
                          ,A.[自费伙食]
                          ,A.[借款]
                          ,A.[其他扣款]
                          ,A.[实发工资]
                          ,A.[日期],B.[当前月薪],B.[验厂底薪],B.[提成类型],B.员工类别,isnull(C.普通加班时,0) as 普通加班时,
                          isnull(C.节假日加班时,0) as 节假日加班时,isnull(c.法定假日加班时,0) as 法定假日加班时 ,isnull(c.出勤时数,0) as 出勤时数,
                          isnull(c.休假时数,0) as 休假时数 from [验厂_工资表] A  Left join [人事_员工信息] B on A.工号=B.工号 

                          left join (SELECT [工号]
                              ,isnull(sum(isnull([普通加班时],0)),0) as [普通加班时]
                              ,isnull(sum(isnull([节假日加班时],0)),0) as [节假日加班时]
                              ,isnull(sum(isnull([法定假日加班时],0)),0) as [法定假日加班时]
                              ,isnull(sum(isnull([出勤时数],0)),0) as 出勤时数, isnull(sum( case when [法定假日加班时]=0 then    case when 备注<>'' then 8 else 0 end  else 0 end ),0) as 休假时数 
                         
                          FROM [验厂_考勤明细] where 日期>='" + time.ToString("yyyy-MM-dd") + "'  and 日期<'" + time.AddMonths(1).ToString("yyyy-MM-dd") + @"' group by 工号  )  C on A.工号=C.工号

                        where A.日期='" + time.ToString("yyyy-MM-dd") + "' and A.工号='" + myCardNo + "' ";
                System.Data.DataTable mTab2;
                mTab2 = DbHelperSQL.ExecuteDataSet(SQLStringUpdate).Tables[0];
                // Normally one row, the wage row just inserted, but every returned row is
                // processed the same way.
                for (int i = 0; i < mTab2.Rows.Count; i++)
                {
                    string strGongHao = mTab2.Rows[i]["工号"].ToString().Replace("'", "''");
                    string strBianHao = mTab2.Rows[i]["编号"].ToString().Replace("'", "''");
                    Double Dsalary;
                    Dsalary = Convert.ToDouble(mTab2.Rows[i]["应发合计"].ToString());
                    Double dXiuJiaGz;
                    // Starts leave pay from the attendance-derived 休假时数 times the hourly rate.
                    dXiuJiaGz = Convert.ToDouble(mTab2.Rows[i]["休假时数"].ToString()) * M_Money;



                    double dShixiu, dShixiu2;
                    // Leave-form hours are 8 for '全天' and 4 otherwise, leaving out the four listed
                    // categories. dShixiu only adds to the stored 休假时数, not to pay.
                    dShixiu = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"SELECT  isnull( sum(case when [状态]='全天' then 8 else 4 end ),0) as 休假时数
                              FROM [验厂_请假单_正式] where 工号='" + strGongHao + "' and 日期>='" + time.ToString("yyyy-MM-dd") + "' and 日期<'" + time.AddMonths(1).ToString("yyyy-MM-dd") + "' and  [请假类别]<>'事假' and [请假类别]<>'出差'   and [请假类别]<>'调休' and [请假类别]<>'正常'   "));

                    // Leave-form pay is rate × hours × 0.8 for '病假', or × 1 otherwise. With rate
                    // 8, one full day of 病假 gives 8×8×0.8 = 51.2.
                    dShixiu2 = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"SELECT    isnull(sum( " + M_Money + @" *  isnull(case when [状态]='全天' then 8 else 4 end ,0) 
                            *  isnull( case when [请假类别]='病假' then 0.8 else 1 end,0 ) ),0) as 休假工资 FROM [验厂_请假单_正式] where 工号='" + strGongHao + "' and 日期>='" + time.ToString("yyyy-MM-dd") + "' and 日期<'" + time.AddMonths(1).ToString("yyyy-MM-dd") + "' and  [请假类别]<>'事假' and [请假类别]<>'出差'  and [请假类别]<>'调休' and [请假类别]<>'正常'       "));
                    dXiuJiaGz = dXiuJiaGz + dShixiu2;


                    Double dShiFa;
                    dShiFa = 0;
                    // Hour-based pay is attendance ×1, normal overtime ×1.5, 节假日 ×2 and 法定 ×3,
                    // plus leave pay. With rate 8, 170 + 20 + 8 + 0 hours and no leave gives 1360
                    // + 240 + 128 = 1728.
                    dShiFa = Convert.ToDouble(mTab2.Rows[i]["出勤时数"].ToString()) * M_Money + Convert.ToDouble(mTab2.Rows[i]["普通加班时"].ToString()) * M_Money * 1.5 + Convert.ToDouble(mTab2.Rows[i]["节假日加班时"].ToString()) * M_Money * 2 + Convert.ToDouble(mTab2.Rows[i]["法定假日加班时"].ToString()) * M_Money * 3 + dXiuJiaGz;



                    // When the copied total exceeds the hour-based pay, the total is kept and the
                    // difference is stored as 绩效奖金. Otherwise the else branch replaces the total
                    // with the hour-based pay.
                    if (Dsalary > dShiFa)
                    {


                        SQLStringUpdate = " update [验厂_工资表]  set  [出勤时数]='" + mTab2.Rows[i]["出勤时数"].ToString() + @"'
                                    ,[出勤工资]='" + Convert.ToDouble(mTab2.Rows[i]["出勤时数"].ToString()) * M_Money + @"'
                                    ,[休假时数]='" + Convert.ToString(Convert.ToDouble(mTab2.Rows[i]["休假时数"].ToString()) + dShixiu) + @"'
                                    ,[休假工资]='" + Convert.ToString(dXiuJiaGz) + @"'                                
                                    ,[普通加班]='" + mTab2.Rows[i]["普通加班时"].ToString() + @"'
                                    ,[平时加班工资]='" + Convert.ToDouble(mTab2.Rows[i]["普通加班时"].ToString()) * M_Money * 1.5 + @"'
                                    ,[周末加班工时]='" + mTab2.Rows[i]["节假日加班时"].ToString() + @"'
                                    ,[周末加班工资]='" + Convert.ToDouble(mTab2.Rows[i]["节假日加班时"].ToString()) * M_Money * 2 + @"'
                                    ,[法定假日加班时]='" + mTab2.Rows[i]["法定假日加班时"].ToString() + @"'
                                    ,[法定加班工资]='" + Convert.ToDouble(mTab2.Rows[i]["法定假日加班时"].ToString()) * M_Money * 3 + @"'
                                    ,[绩效奖金]='" + (Convert.ToString(Dsalary - dShiFa)) + @"'
                                    ,[额外奖金]='0'  where 编号='" + strBianHao + "' ";
                        DbHelperSQL.ExecuteNonQueryNoTran(SQLStringUpdate);



                        Double Jixiao, Chaobiao;
                        Jixiao = 0;
                        Chaobiao = 0;
                        Double dPercent;
                        dPercent = 0.3;
                        // 员工类别 '45' uses the second divisor, and all other categories use the
                        // first.
                        if (mTab2.Rows[i]["员工类别"].ToString() == "45")
                        {
                            dPercent = Percent2;
                        }
                        else
                        {
                            dPercent = Percent;
                        }
                        Double Dsalary_Base;
                        Dsalary_Base = Convert.ToDouble(mTab2.Rows[i]["当前月薪"].ToString());

                        // A 验厂底薪 that is non-empty and not "0" replaces 当前月薪 as the base. A zero
                        // base sends the row to the piece-row branch.
                        if (mTab2.Rows[i]["验厂底薪"].ToString() != "0" && mTab2.Rows[i]["验厂底薪"].ToString() != "")
                        {
                            Dsalary_Base = Convert.ToDouble(mTab2.Rows[i]["验厂底薪"].ToString());
                        }
                        if (Dsalary_Base != 0)
                        {
                            Double Dshow, Dsall;
                            // The ratio total/base/divisor×100 is the score. Dsall keeps the
                            // unrounded value so the rounding loss can be measured afterwards.
                            Dshow = Dsalary / Dsalary_Base / dPercent * 100;
                            Dsall = Dsalary / Dsalary_Base / dPercent * 100;

                            Double CaidouA, CaidouB, CaidouC;
                            // Splits the score 60/25/15. CaidouC takes the remainder so the three
                            // parts add up to Dshow before rounding.
                            CaidouA = Dshow * 0.6;
                            CaidouB = Dshow * 0.25;
                            CaidouC = Dshow - CaidouA - CaidouB;

                            // Convert.ToInt32 rounds half to even. With total 3000, base 2000 and
                            // divisor 1.44, the score is 104.17. A 62.5 rounds to 62, B 26.04 to
                            // 26, and C 15.625 to 16, minus 1 = 15, so Dshow = 103.
                            CaidouA = Convert.ToDouble(Convert.ToInt32(CaidouA));
                            CaidouB = Convert.ToDouble(Convert.ToInt32(CaidouB));
                            CaidouC = Convert.ToDouble(Convert.ToInt32(CaidouC)) - 1;
                            Dshow = CaidouA + CaidouB + CaidouC;
                            Chaobiao = 0;
                            // The absolute rounding loss, 104.17 − 103 = 1.17 in the example. It
                            // is turned back into money as base × loss × divisor / 100 = 33.6.
                            Chaobiao = Dsall - Dshow;
                            if (Chaobiao < 0)
                            {
                                Chaobiao = Chaobiao * -1;
                            }

                            Jixiao = Dsalary_Base * Chaobiao * dPercent / 100;
                            // The deduction is dropped when it would be larger than the bonus held
                            // in 绩效奖金.
                            if ((Dsalary - dShiFa) < Jixiao)
                            {
                                Jixiao = 0;
                            }




                            // Records the three rounded parts and their sum for this employee's
                            // year and month. The delete at the start clears these rows on a
                            // rerun.
                            SQLStringUpdate = @" insert into [验厂_考核表] ([工号]
                            ,[部门]
                            ,[年份]
                            ,[月份]
                            ,[工作表现]
                            ,[工作能力]
                            ,[工作态度]
                            ,[总得分]) values ('" + strGongHao + @"','','" + time.Year + @"','" + time.Month + @"','" + CaidouA + @"','" + CaidouB + @"','" + CaidouC + @"','" + Dshow + @"' )";
                            DbHelperSQL.ExecuteNonQueryNoTran(SQLStringUpdate);
                        }
                        else
                        {


                            Double dtotal;
                            // Sums every piece amount of the month, including rows moved between
                            // days earlier.
                            dtotal = Convert.ToDouble(DbHelperSQL.ExecuteScalar(@"  SELECT isnull(sum([小计]),0) as 总数
                                      FROM [验厂_工数表]  where 工号='" + strGongHao + "' and 生产日期>='" + time.ToString("yyyy-MM-dd") + "' and 生产日期<'" + time.AddMonths(1).ToString("yyyy-MM-dd") + "' "));
                            Double Valuetemp;
                            Valuetemp = Dsalary - dtotal;
                            // Only the part of the total above the piece sum is spread out.
                            // Dtotal_Top is five times that part.
                            if (Valuetemp > 0)
                            {
                                Double Dtotal_Top;
                                Dtotal_Top = Valuetemp * 5;

                                SQLStringUpdate = " select * from [验厂_工数表]    where 工号='" + strGongHao + "' and 生产日期>='" + time.ToString("yyyy-MM-dd") + "' and 生产日期<'" + time.AddMonths(1).ToString("yyyy-MM-dd") + "' order by 小计 desc   ";
                                System.Data.DataTable mTab3;
                                Double Dselect_Total;
                                string strBianMa;
                                Dselect_Total = 0;
                                mTab3 = DbHelperSQL.ExecuteDataSet(SQLStringUpdate).Tables[0];
                                strBianMa = "";
                                // Takes rows from the largest 小计 down until their running sum
                                // reaches Dtotal_Top, collecting their quoted 编号. If every row
                                // together stays below it, all rows are taken.
                                for (int j = 0; j < mTab3.Rows.Count; j++)
                                {
                                    Dselect_Total = Dselect_Total + Convert.ToDouble(mTab3.Rows[j]["小计"].ToString());
                                    strBianMa = strBianMa + "'" + mTab3.Rows[j]["编号"].ToString().Replace("'", "''") + "',";
                                    if (Dselect_Total >= Dtotal_Top)
                                    {
                                        break;
                                    }
                                }
                                mTab3.Dispose();
                                if (strBianMa != "")
                                {
                                    // Drops the trailing comma so the list fits the IN clause.
                                    strBianMa = strBianMa.Substring(0, strBianMa.Length - 1);
                                }
                                // Skips the update when any of these values is zero, which also
                                // keeps the SQL from dividing by a zero Dselect_Total.
                                if (dtotal != 0 && Dselect_Total != 0 && Valuetemp != 0 && Dtotal_Top != 0)
                                {
                                    // Each selected row gets its share 小计/Dselect_Total of both
                                    // amounts. For example, with Valuetemp 100, Dtotal_Top is 500;
                                    // rows of 300, 150 and 100 reach 550 and stop. The 300 row
                                    // then gets 272.73 and 54.55.
                                    SQLStringUpdate = @" update [验厂_工数表] set [挽回损失]=cast( [小计]/ " + Dselect_Total + " * " + Convert.ToString(Dtotal_Top) + " as decimal(9,2)),奖金=cast([小计]/ " + Dselect_Total + " * " + Convert.ToString(Valuetemp) + " as decimal(9,2))  where 编号 in (" + strBianMa.ToString() + ")  ";
                                    DbHelperSQL.ExecuteNonQueryNoTran(SQLStringUpdate);
                                }
                            }
                        }


                        // Jixiao is still 0 when the piece-row branch ran, so the update then
                        // changes nothing.
                        SQLStringUpdate = " update [验厂_工资表]  set [绩效奖金]=[绩效奖金]-" + Jixiao + ",应发合计=应发合计-" + Jixiao + " where 编号='" + strBianHao + "' ";
                        DbHelperSQL.ExecuteNonQueryNoTran(SQLStringUpdate);

                        double Dsheb;
                        // Re-reads 社保 from the wage row. It is 0 for a placeholder row and the
                        // copied value otherwise.
                        Dsheb = Convert.ToDouble(DbHelperSQL.ExecuteScalar(" select 社保 from [验厂_工资表] where 编号='" + strBianHao + "' "));
                        Double valueKouShui = 0;
                        // The amount passed to GetKouSuiPercent is the total minus the deduction
                        // and 社保. The value it returns is written to 个税 as it is.
                        valueKouShui = GetKouSuiPercent(Dsalary - Jixiao - Dsheb);

                        SQLStringUpdate = " update [验厂_工资表]  set [个税]=" + valueKouShui + " where 编号='" + strBianHao + "' ";
                        DbHelperSQL.ExecuteNonQueryNoTran(SQLStringUpdate);

                        // Net pay is recomputed last so that it reflects the deduction and the new
                        // 个税.
                        SQLStringUpdate = " update [验厂_工资表]  set [实发工资]=应发合计-社保-个税-自费伙食-借款 where 编号='" + strBianHao + "' ";
                        DbHelperSQL.ExecuteNonQueryNoTran(SQLStringUpdate);
                    }
                    else
                    {


                        // The hour-based pay becomes both the total and the base of net pay, and
                        // 绩效奖金 is reset. 个税 keeps whatever value the row already has.
                        SQLStringUpdate = " update [验厂_工资表]  set  [出勤时数]='" + mTab2.Rows[i]["出勤时数"].ToString() + @"'
                                    ,[出勤工资]='" + Convert.ToDouble(mTab2.Rows[i]["出勤时数"].ToString()) * M_Money + @"'

                                    ,[休假时数]='" + Convert.ToString(Convert.ToDouble(mTab2.Rows[i]["休假时数"].ToString()) + dShixiu) + @"'
                                    ,[休假工资]='" + dXiuJiaGz + @"'    



                                    ,[普通加班]='" + mTab2.Rows[i]["普通加班时"].ToString() + @"'
                                    ,[平时加班工资]='" + Convert.ToDouble(mTab2.Rows[i]["普通加班时"].ToString()) * M_Money * 1.5 + @"'
                                    ,[周末加班工时]='" + mTab2.Rows[i]["节假日加班时"].ToString() + @"'
                                    ,[周末加班工资]='" + Convert.ToDouble(mTab2.Rows[i]["节假日加班时"].ToString()) * M_Money * 2 + @"'
                                    ,[法定假日加班时]='" + mTab2.Rows[i]["法定假日加班时"].ToString() + @"'
                                    ,[法定加班工资]='" + Convert.ToDouble(mTab2.Rows[i]["法定假日加班时"].ToString()) * M_Money * 3 + @"'
                                    ,[绩效奖金]='0'
                                    ,[额外奖金]='0',应发合计='" + dShiFa + @"',实发工资=" + dShiFa + @"-社保-个税-自费伙食-借款  where 编号='" + strBianHao + "' ";
                        DbHelperSQL.ExecuteNonQueryNoTran(SQLStringUpdate);
                    }
                }
                mTab2.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure in any step ends up here and only shows the message. Statements that
                // already ran are not undone in this method.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
