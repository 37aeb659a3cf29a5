/*
 * Static data-access and WinForms helper layer for a SQL Server-backed payroll, production and
 * inventory application. The SqlClient methods each open their own SqlConnection from the shared
 * connectionString field. The SqlParameter overloads go through PrepareCommand, the
 * stored-procedure methods through BuildQueryCommand, and the plain-string overloads run their
 * text as given. Business routines (plan selection, material comparison, bill-of-materials
 * recursion, document numbering) are built on ExecuteScalar, ExecuteDataSet and ExecuteNonQuery.
 * UI helpers bind combo boxes, export grids, capture panels for printing and enable buttons from
 * permission rows. Static state shared across calls: connectionString, memImage, and the combo
 * pick remembered between KeyDown and KeyUp.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Declared abstract but holding only static members, so it is never instantiated. Callers use
    /// DbHelperSQL.Member directly, and all state lives in static fields shared by the whole
    /// process.
    /// </summary>
    public abstract class DbHelperSQL
    {
        /// <summary>
        /// KEY_64 and IV_64 are turned into bytes with ASCII in Encode and Decode and handed to
        /// DES, which needs an 8-byte key and an 8-byte IV. Any change must keep that length and be
        /// made to both methods' inputs together, or text encrypted earlier no longer decrypts.
        /// </summary>
        private const string KEY_64 = "CHANGEME";
        private const string IV_64 = "CHANGEME";
        /// <summary>
        /// Read once from ZHANGTAO.connectionString when the type is initialized. Every method
        /// builds a fresh SqlConnection from it, so assigning a new value at runtime redirects all
        /// later calls; readers already handed out keep their own connection.
        /// </summary>
        public static string connectionString = ZHANGTAO.connectionString;
        /// <summary>
        /// Replaced by printPre on each call with a bitmap of the captured panel. Being static, the
        /// last capture stays reachable here until the next call.
        /// </summary>
        public static Bitmap memImage = null;
        /// <summary>
        /// P/Invoke declaration for the GDI block copy. printPre uses it to copy the panel's pixels
        /// from the window's device context into the bitmap's device context.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, //目标设备的句柄 
           int nXDest, // 目标对象的左上角的X坐标 
           int nYDest, // 目标对象的左上角的Y坐标 
           int nWidth, // 目标对象的矩形的宽度 
           int nHeight, // 目标对象的矩形的长度 
           IntPtr hdcSrc, // 源设备的句柄 
           int nXSrc, // 源对象的左上角的X坐标 
           int nYSrc, // 源对象的左上角的Y坐标 
           int dwRop // 光栅的操作值
         );
        ///物料母件
        public static string getPCOrder(string gxCode, double dc)
        {
            // Chooses a production plan number for process gxCode. It first totals what remains to
            // be reported for the process's product: scheduled plus opening schedule, minus
            // opening and recorded work counts. It then lists the product's still-open plans
            // newest first and limits them to the leading rows whose remaining quantities cover
            // dc. The answer is the plan at which cumulative planned quantity first reaches that
            // total, or an empty string when none does.
            string result = "";
            //求出想要的排程数
            string pcTime = Convert.ToString(DbHelperSQL.ExecuteScalar("SELECT [领料限制有效排产] FROM [人事_工资_录入限制] where 部门=@dept ", new SqlParameter("@dept", frmLogin.loginDeptId)));
            ///求出排产的期初数
            string hpCode = Convert.ToString(DbHelperSQL.ExecuteScalar("select 对应货品编码  from [生产_工序流程] where 工序编码=@gxCode ", new SqlParameter("@gxCode", gxCode.ToString())));
            double pcQiChu = Convert.ToDouble(ExecuteScalar(" SELECT isnull(sum([排产数量]),0) as 期初排产  FROM [人事_工资_排产期初] where 货季='2014'  and 货品编码=@hpCode ", new SqlParameter("@hpCode", hpCode)));
            //求出排产数量
            double pcNum = Convert.ToDouble(ExecuteScalar(" SELECT isnull(sum([数量]),0) as 数量   FROM [View_工资_排产控制] where 1=1  and 货品编码=@hpCode ", new SqlParameter("@hpCode", hpCode)));
            // Stay 0 when the process code has no row in 生产_工序流程 (dn empty). The left joins with
            // isnull give 0 when the process exists but has no counts.
            double gongShuQiChu = 0;
            double gongShu = 0;
            //求出工序的期初数
            DataTable dn = ExecuteDataSet("SELECT A.[工序编码]  ,A.[工序名称],isnull(B.数量,0) as 产量 ,isnull(C.[期初工数],0) as 期初工数 FROM [生产_工序流程] A" + @"
                            left join (SELECT[工序编码] ,sum([数量]) as 数量 FROM [人事_工资_工数] where 1=1  group by [工序编码]  ) B on A.工序编码=B.工序编码
                            left join  ( select * from [人事_工资_工数期初] where 货季='2014' ) C on A.[工序编码]=C.[工序编码] 
                            where A.工序编码=@gxCode ", new SqlParameter("@gxCode", gxCode)).Tables[0];
            if (dn.Rows.Count != 0)
            {
                //期初工数
                gongShuQiChu = Convert.ToDouble(dn.Rows[0]["期初工数"].ToString());
                //产量
                gongShu = Convert.ToDouble(dn.Rows[0]["产量"].ToString());
            }
            dn.Dispose();
            //总共工数
            double totleGongShu = pcNum + pcQiChu - gongShuQiChu - gongShu;
            // allNum accumulates planned quantity in the second loop. b1 and tss together make the
            // first row that reaches totleGongShu the chosen one, after which that loop breaks.
            double  allNum = 0;
            bool b1 = false;
            int tss = 0;
            // Lists the product's plans created on or after pcTime that still have unreported
            // quantity for this process (数量 above its summed 工数), newest first. Subquery d gives
            // each plan the smallest ratio of net issued material (approved issues minus approved
            // workshop returns) to required material, over components with non-zero requirement.
            // 可产数量 is plan quantity times that ratio: requirements 200 and 50 with issues 160 and
            // 50 give min(0.8, 1) = 0.8. A plan without component rows gets NULL.
            string sql = " SELECT   a.[编号]" + @"
                      ,a.[排产计划单号]
                    
                      ,a.[货品编码],a.创建日期
                      ,a.[数量] as 排产数量,isnull(c.工数,0) as 工数,b.[部门名称] 部门,d.可产比例,cast(a.[数量] * d.可产比例 as float) as 可产数量

                          FROM [人事_工资_排产控制] a left join [系统_部门机构]
                         b on a.部门=b.[编号]

                        left join (SELECT 
                              [排产单号],  sum([数量]) as 工数
                          FROM [人事_工资_工数] where 工序编码=@gxCode group by  [排产单号]
                        ) c on a.[排产计划单号]=c.[排产单号]

                        left join 
                        (

                        select abc.计划单号,min(abc.可产比例) as 可产比例  from (
                        select ab.计划单号,ab.货品编码,ab.需求用量,isnull(ac.数量,0) as 已领数量, cast(isnull(ac.数量,0) as float)/ cast(ab.需求用量 as float) as 可产比例 from (
                        SELECT a.[货品编码]
                          
                              ,sum(a.[数量]) as 需求用量
                              ,a.[计划单号]

                          FROM [生产_子料用量] a 

                         where  a.类型='排产' group by a.计划单号,a.货品编码
                        ) ab left join 
                        (
                        SELECT [货品编码]
                              ,sum([数量]) -isnull(sum(c.退料数量),0)  as 数量
                              
                              ,[计划单号]
                              
                          FROM [库存_领料子表] a left join 库存_领料主表 b on a.领料单号=b.领料单号 


                        left join (
                        SELECT 
                              sum([数量]) as 退料数量
                            
                              ,[订单编号]
                          FROM [库存_车间退料子表] a left join 库存_车间退料主表 b on a.退料单号=b.退料单号 where b.审核状态='1'

                        and  [订单编号] is not null
                        group by [订单编号] ) c on a. 编号=c.订单编号


                        where b.审核状态=1 group by 计划单号,货品编码
 
                        ) ac on ab.计划单号=ac.计划单号 and ab.货品编码=ac.货品编码 where ab.需求用量<>0
                        ) abc group by 计划单号
                        ) d on a.[排产计划单号]=d.计划单号

                         where a.货品编码=@hpCode 
                         and a.排产计划单号  is not null 
                        and a.[数量]>isnull(c.工数,0) and a.创建日期>=@pcTime order by a.创建日期 desc   ";

            // pcTime is passed as the text returned by ExecuteScalar and compared by SQL Server
            // against 创建日期, so the stored limit must be in a form the server converts to a date.
            DataTable dn1 = ExecuteDataSet(sql, new SqlParameter("@gxCode", gxCode), new SqlParameter("@hpCode", hpCode), new SqlParameter("@pcTime", pcTime)).Tables[0];


            //求所需数量内的最大量
            double allNum1 = 0;
            // If the running remainder never reaches dc, tt stays 0 and the second loop considers
            // only the newest plan.
            int tt = 0;
            for (int i = 0; i < dn1.Rows.Count; i++)
            {

                // Remaining quantity per plan is 排产数量 minus its 工数 for this process. Example with
                // dc = 50: plan A gives 100 - 80 = 20 (running total 20), then plan B gives 60 - 0
                // = 60 (running total 80 ≥ 50), so tt = 1.
                allNum1 = allNum1 + Convert.ToDouble(dn1.Rows[i]["排产数量"].ToString()) - Convert.ToDouble(dn1.Rows[i]["工数"].ToString());
                if (allNum1 >= dc)
                {
                    tt = i;
                    break;
                }
            }
            //最大数量

            for (int i = 0; i < dn1.Rows.Count; i++)
            {
                // Only rows 0..tt are examined. Continuing the example with totleGongShu = 120:
                // row 0 adds 100, still below 120; row 1 adds 60 for 160 ≥ 120, so plan B's number
                // is returned.
                if (i <= tt)
                {
                    allNum = allNum + Convert.ToDouble(dn1.Rows[i]["排产数量"].ToString());
                    // This test accumulates the full 排产数量 of each row, whereas the first loop
                    // accumulated only the remainder after 工数.
                    if (allNum >= totleGongShu && b1 == false)
                    {
                        if (tss == 0)
                        {
                            b1 = true;
                            tss = 1;
                        }
                    }
                    else
                    {
                        b1 = false;
                    }
                    if (tss == 1)
                    {
                        // Reached at most once: the loop breaks right after, so later rows cannot
                        // overwrite the result.
                        result = dn1.Rows[i]["排产计划单号"].ToString();
                        break;
                    }
                }
            }
            dn1.Dispose();
            return result;
        }


        /// <summary>
        /// Rebuilds the current user's rows in 人事_工资_领料对比 for plan pcjh. After clearing the user's
        /// old rows, it loads the plan, which must belong to process gxbm's product, be unfinished
        /// for that process and be created on or after the department's limit date. If the proposed
        /// work count exceeds what the issued material can produce, it inserts one comparison row
        /// per component. Nothing is returned; the outcome is visible only in that table, which
        /// stays empty for the user when the plan is not found or the count fits.
        /// </summary>
        public static void IFCheckLLGS(string gxbm, string dept, string currentNum, string currentID, string pcjh)
        {
            // Runs first and unconditionally, so rows from an earlier check never mix with this
            // one. Rows are owned per 创建人, keyed by frmLogin.loginCardNo.
            ExecuteNonQuery(" delete from [人事_工资_领料对比]  where 创建人=@loginCardNo ", new SqlParameter("@loginCardNo", frmLogin.loginCardNo));
            ///查询工序对应的母货品
            string hpCode = Convert.ToString(DbHelperSQL.ExecuteScalar("SELECT [对应货品编码]  FROM [生产_工序流程] where [工序编码]=@gxbm ", new SqlParameter("@gxbm", gxbm)));
            //求领料可产数量限制时间
            string pcTime = Convert.ToString(DbHelperSQL.ExecuteScalar("SELECT [领料限制有效排产] FROM [人事_工资_录入限制] where 部门=@dept ", new SqlParameter("@dept", dept)));


            // Same plan query as in getPCOrder, narrowed here to the single plan pcjh and ordered
            // oldest first with top 1. Its 可产数量 is plan quantity times the lowest
            // issued-to-required ratio over the plan's components.
            string sql = " SELECT top 1  a.[编号]" + @"
                      ,a.[排产计划单号]
                    
                      ,a.[货品编码],a.创建日期
                      ,a.[数量] as 排产数量,isnull(c.工数,0) as 工数,b.[部门名称] 部门,d.可产比例,cast(a.[数量] * d.可产比例 as float) as 可产数量

                          FROM [人事_工资_排产控制] a left join [系统_部门机构]
                         b on a.部门=b.[编号]

                        left join (SELECT 
                              [排产单号],  sum([数量]) as 工数
                          FROM [人事_工资_工数] where 工序编码=@gxbm  group by  [排产单号]
                        ) c on a.[排产计划单号]=c.[排产单号]

                        left join 
                        (

                        select abc.计划单号,min(abc.可产比例) as 可产比例  from (
                        select ab.计划单号,ab.货品编码,ab.需求用量,isnull(ac.数量,0) as 已领数量,cast(isnull(ac.数量,0) as float)/ cast(ab.需求用量 as float) as 可产比例 from (
                        SELECT a.[货品编码]
                          
                              ,sum(a.[数量]) as 需求用量
                              ,a.[计划单号]

                          FROM [生产_子料用量] a 

                         where  a.类型='排产' group by a.计划单号,a.货品编码
                        ) ab left join 
                        (
                        SELECT [货品编码]
                              ,sum([数量])-isnull(sum(c.退料数量),0) as 数量
                              
                              ,[计划单号]
                              
                          FROM [库存_领料子表] a left join 库存_领料主表 b on a.领料单号=b.领料单号 

                            left join (
                            SELECT 
                                  sum([数量]) as 退料数量
                                
                                  ,[订单编号]
                              FROM [库存_车间退料子表] a left join 库存_车间退料主表 b on a.退料单号=b.退料单号 where b.审核状态='1'

                            and  [订单编号] is not null
                            group by [订单编号] ) c on a. 编号=c.订单编号


                        where b.审核状态=1 group by 计划单号,货品编码

                        ) ac on ab.计划单号=ac.计划单号 and ab.货品编码=ac.货品编码  where ab.需求用量<>0

                        ) abc group by 计划单号
                        ) d on a.[排产计划单号]=d.计划单号

                         where a.货品编码=@hpCode 
                         and a.排产计划单号  is not null 
                        and a.[数量]>isnull(c.工数,0) and a.排产计划单号=@pcjh and a.创建日期>=@pcTime  order by a.创建日期  ";

            // Unlike getPCOrder, the limit date is looked up for the dept argument rather than for
            // the login department.
            DataTable dn1 = ExecuteDataSet(sql, new SqlParameter("@gxbm", gxbm), new SqlParameter("@hpCode", hpCode), new SqlParameter("@pcjh", pcjh), new SqlParameter("@pcTime", pcTime.ToString())).Tables[0];
            // No row means the plan is not for this product, is already fully reported for the
            // process, or predates the limit date; in each case nothing is inserted.
            if (dn1.Rows.Count != 0)
            {
                double gsnum = Convert.ToDouble(dn1.Rows[0]["工数"].ToString());//总共的工数
                double canProduceNum = Convert.ToDouble(dn1.Rows[0]["可产数量"].ToString());//计划单可生产的数量
                double currentnumtext = Convert.ToDouble(currentNum);
                double scoresNum = 0;
                // When an existing record is being edited, its stored quantity is already inside
                // gsnum, so it is subtracted to avoid counting it twice. Example: gsnum 80
                // includes the edited record's 30 and the new value is 40, giving 40 + 80 - 30 =
                // 90. currentID must then identify an existing row.
                if (currentID != "")
                {
                    scoresNum = Convert.ToDouble(Convert.ToString(DbHelperSQL.ExecuteScalar("SELECT [数量] FROM [人事_工资_工数] where 编号=@currentID ", new SqlParameter("@currentID", currentID))));
                }
               
                // Continuing the example, a plan of 100 with ratio 0.8 can produce 80, and 90 >
                // 80, so comparison rows are written. A total exactly equal to 可产数量 inserts
                // nothing.
                if (currentnumtext + gsnum - scoresNum > canProduceNum)
                {
                    // One row per component of the plan. 工数要求物料 is the material the proposed count
                    // needs: proposed / 排产数量 × 需求用量. 领料可产 is what the issued material covers:
                    // issued / 需求用量 × 排产数量. Example with 排产数量 100, proposed 90, requirement 200
                    // and issued 160: 180 needed, 80 producible. The issued amount here sums
                    // approved issues only, without the return deduction used in the query above.
                    // The numbers are spliced into the SQL as text.
                    sql = " insert into [人事_工资_领料对比]" + @"

                          ([排产单号]
                          ,[排产数量],需求用量
                        
                          ,[子货编码]
                          ,[子货名称]  ,[工数],[工数要求物料]
                          ,[领料数量]
                          ,[领料可产],创建人
                           ) 

                        select ab.计划单号," + dn1.Rows[0]["排产数量"].ToString() + " as  排产数量,ab.需求用量,ab.货品编码,ac.货品名称, " + Convert.ToString(currentnumtext + gsnum - scoresNum) + @" as 工数,
                            cast(" + Convert.ToString(currentnumtext + gsnum - scoresNum) + " as float)/cast(" + dn1.Rows[0]["排产数量"].ToString() + @" as float) * cast(ab.需求用量 as float) as [工数要求物料]
                            ,isnull(ad.数量,0) as 领料数量,cast(isnull(ad.数量,0) as float) / cast(ab.需求用量 as float) * cast( " + dn1.Rows[0]["排产数量"].ToString() + @" as float) as 领料可产,@loginCardNo as 创建人
                             from (
                             SELECT a.[货品编码]
                                                      
                                              ,sum(a.[数量]) as 需求用量
                                                          ,a.[计划单号]

                                                      FROM [生产_子料用量] a 

                                                     where  a.类型='排产' and a.[计划单号]=@pcjhNo
                             group by a.计划单号,a.货品编码
                            ) ab left join 生产_货品物料 ac on ab.货品编码=ac.货品编码
                            left join (
                                 SELECT [货品编码]
                                                          ,sum([数量]) as 数量
                                                          
                                                          ,[计划单号]
                                                          
                                                      FROM [库存_领料子表] a left join 库存_领料主表 b on a.领料单号=b.领料单号 
                                                    where b.审核状态='1'  and a.计划单号=@pcjhNo group by 计划单号,货品编码
                            )  ad on ab.计划单号=ad.计划单号  and ab.货品编码=ad.货品编码 ";
                    // @pcjhNo comes from the loaded row, which equals pcjh because the query
                    // filtered on it.
                    ExecuteNonQuery(sql, new SqlParameter("@loginCardNo", frmLogin.loginCardNo), new SqlParameter("@pcjhNo", dn1.Rows[0]["排产计划单号"].ToString()));
                }
            }
            dn1.Dispose();

        }


        /// <summary>
        /// 将字符串编码为 UrlEncoder 的格式
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>编码后的字符串</returns>
        public static string UrlEncode(string str)
        {
            // Percent-encodes every UTF-8 byte, letters and digits included, using lowercase hex
            // from Convert.ToString(byte, 16). Example: "A" becomes %41, and 工 (bytes E5 B7 A5)
            // becomes %e5%b7%a5. A null str throws from GetBytes.
            StringBuilder builder = new StringBuilder();
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
            for (int i = 0; i < bytes.Length; i++)
            {
                builder.Append("%" + Convert.ToString(bytes[i], 16));
            }
            return builder.ToString();
        }

        /// <summary>
        /// 检查货品是否包含在现存量中
        /// </summary>
        /// <param name="hpCode"></param>
        /// <returns></returns>
        public static bool ifBaoHanHp(string hpCode)
        {
            // Returns true when the count is 0, that is, when the product has no stock row at all,
            // and false when at least one row exists. The scalar is the integer count, so its
            // string form is compared with "0".
            string sql = " SELECT count([编号]) FROM [库存_现存量] where 货品编码=@hpCode ";
            if (Convert.ToString(ExecuteScalar(sql, new SqlParameter("@hpCode", hpCode))) == "0")
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Same test limited to warehouse cwbm: true only when the product has no stock row in that
        /// warehouse.
        /// </summary>
        public static bool ifBaoHanHp(string hpCode, string cwbm)
        {
            string sql = " SELECT count([编号]) FROM [库存_现存量] where 货品编码=@hpCode and [仓库编号]=@cwbm ";
            if (Convert.ToString(ExecuteScalar(sql, new SqlParameter("@hpCode", hpCode), new SqlParameter("@cwbm", cwbm))) == "0")
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// 查询公司名称
        /// </summary>
        /// <returns></returns>
        public static string getCorName()
        {
            // Resolves to the single-argument ExecuteScalar, so an empty configuration table or a
            // NULL name yields an empty string, never null. With several rows, the first row
            // returned is used.
            string sql = "SELECT [公司名称]  FROM [系统_系统配置] ";
            return ExecuteScalar(sql);
        }



        /// <summary>
        /// 发送短信方法
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool sendMsg(string phone, string msg)
        {
            // Sends one text message by HTTP GET and reports whether the service's reply contains
            // a zero error code. The suffix is appended before encoding, so it is part of every
            // message sent.
            msg = UrlEncode(msg + "   工资系统");
            // The message is already percent-encoded by UrlEncode, while phone is appended as
            // passed. The query also carries the account fields and a fixed addserial value.
            String UrlStr = "http://sdkhttp.eucp.b2m.cn/sdkproxy/sendsms.action?cdkey=YOUR-CDKEY&password=YOUR-PASSWORD" +
                              "&phone=" + phone +
                              "&message=" + msg + "&addserial" + "=001";

            // Encoding to UTF-8 and decoding back returns the same text for any well-formed
            // string, so WebRequest.Create receives the URL built above.
            UrlStr = (new System.Text.UTF8Encoding()).GetString((new System.Text.UTF8Encoding()).GetBytes(UrlStr));

            // Create parses the URL here, outside the try, so a malformed URL throws to the caller
            // instead of returning false.
            System.Net.HttpWebRequest Req_Object = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(UrlStr);
            Req_Object.ContentType = "text/html;" + "   charset=utf-8 ";

            try
            {
                // GetResponse throws WebException for network failures and for non-success HTTP
                // status codes; the catch below turns those into false.
                System.Net.HttpWebResponse Res_Object = (System.Net.HttpWebResponse)Req_Object.GetResponse();

                // The body is decoded with Encoding.Default rather than a charset taken from the
                // response; the tag searched for below is plain ASCII.
                Encoding Encode = System.Text.Encoding.Default;
                System.IO.Stream datastream = Res_Object.GetResponseStream();
                System.IO.StreamReader anygetvalue = new System.IO.StreamReader(datastream, Encode);
                // Reads the body in chunks of up to 256 characters, appending each, until Read
                // returns 0 at end of stream.
                Char[] my_char = new Char[256];
                Int32 count = anygetvalue.Read(my_char, 0, 256);
                String My_Str_All = "";
                while (count > 0)
                {
                    String My_Str = new String(my_char, 0, count);
                    My_Str_All += My_Str;
                    count = anygetvalue.Read(my_char, 0, 256);
                }
                anygetvalue.Close();
                Res_Object.Close();
                // Success is decided solely by the literal tag <error>0</error> appearing
                // somewhere in the body; any other code, or a body without the tag, gives false.
                if (My_Str_All.IndexOf("<error>0</error>") != -1)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (System.Exception)
            {
                // Every exception from the request or the read ends here, so false can mean a
                // rejected message or a failed connection alike.
                return false;
            }
        }


        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="data">明文</param>
        /// <returns>密文</returns>
        public static string Encode(string data)
        {
            // Encrypts data with DES under the class key and IV and returns Base64. Provider
            // defaults apply: CBC mode with PKCS7 padding, and the StreamWriter writes UTF-8
            // without a byte-order mark. Output length is 4 × ceil(padded bytes / 3). So 5 ASCII
            // characters pad to 8 bytes and become 12 Base64 characters, and exactly 8 bytes pad
            // to 16 and become 24.
            byte[] byKey = System.Text.Encoding.ASCII.GetBytes(KEY_64);
            byte[] byIV = System.Text.Encoding.ASCII.GetBytes(IV_64);
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream();
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateEncryptor(byKey, byIV), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cst);
            sw.Write(data);
            // The first Flush moves the writer's buffered characters into the CryptoStream.
            // FlushFinalBlock then encrypts and writes the padded last block; without it the final
            // block never reaches ms and the output is short.
            sw.Flush();
            cst.FlushFinalBlock();
            sw.Flush();
            // GetBuffer returns the MemoryStream's whole internal array, which can be longer than
            // the data, so only ms.Length bytes are encoded.
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        }

        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="data">密文</param>
        /// <returns>明文</returns>
        public static string Decode(string data)
        {
            // Reverses Encode with the same key and IV. Text that is not valid Base64 returns
            // null. Base64 that does not decrypt to correctly padded blocks (wrong key, altered or
            // truncated data) throws from ReadToEnd instead of returning null.
            byte[] byKey = System.Text.Encoding.ASCII.GetBytes(KEY_64);
            byte[] byIV = System.Text.Encoding.ASCII.GetBytes(IV_64);
            byte[] byEnc;
            try
            {
                byEnc = Convert.FromBase64String(data);
            }
            catch
            {
                return null;
            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(byEnc);
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateDecryptor(byKey, byIV), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cst);
            // StreamReader detects UTF-8 by default, matching the UTF-8 that Encode's StreamWriter
            // produced.
            return sr.ReadToEnd();
        }

        /// <summary>
        /// 读取Excel工作表
        /// </summary>
        /// <param name="filenameurl">Excel文件路径</param>
        /// <param name="table">工作表名</param>
        /// <returns></returns>
        public static DataSet ExecleDs(string filenameurl, string table)
        {
            // Loads one worksheet of an .xls file into a DataSet through the Jet OLE DB provider.
            // Any failure is swallowed, whether a missing file, an unknown sheet or an unavailable
            // provider. The caller then gets a DataSet with no tables, so it must check
            // Tables.Count before reading Tables[0].
            DataSet ds = new DataSet();
            try
            {
                // HDR=YES makes the first sheet row the column names; IMEX=1 makes the driver read
                // mixed-type columns as text.
                string strConn = "Provider=Microsoft.Jet.OleDb.4.0;data source=" + filenameurl + ";Extended Properties='Excel 8.0; HDR=YES; IMEX=1'";
                using (OleDbConnection conn = new OleDbConnection(strConn))
                {
                    conn.Open();
                    // Jet addresses a worksheet as [name$], so table "Sheet1" becomes select *
                    // from [Sheet1$].
                    OleDbDataAdapter odda = new OleDbDataAdapter("select * from [" + table + "$]", conn);
                    odda.Fill(ds);
                }
            }
            catch
            {
            }
            return ds;
        }




        #region 基础方法

        /// <summary>
        /// 获取最大ID
        /// </summary>
        /// <param name="FieldName">字段名</param>
        /// <param name="TableName">表名</param>
        /// <returns></returns>
        public static int GetMaxID(string FieldName, string TableName)
        {
            // Builds max(FieldName)+1 by concatenation and calls the string overload of
            // ExecuteScalar. That overload returns an empty string when the table is empty (max is
            // NULL), and that case yields 1. Example: a highest value of 41 returns 42. The column
            // must hold integers, or int.Parse throws.
            string strsql = "select max(" + FieldName + ")+1 from " + TableName;
            object obj = DbHelperSQL.ExecuteScalar(strsql);
            if (obj == null || obj.ToString() == "")
            {
                return 1;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }
        /// <summary>
        /// 是否存在(根据主键)
        /// </summary>
        /// <param name="strSql">strSql</param>
        /// <returns></returns>
        public static bool Exists(string strSql)
        {
            // Calls the single-argument ExecuteScalar, which maps both NULL and no row to an empty
            // string; both count as 0. The query must yield an integer such as a count; any
            // non-zero value gives true, and non-integer text makes int.Parse throw.
            object obj = DbHelperSQL.ExecuteScalar(strSql);
            int cmdresult;

            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)) || obj.ToString() == "")
            {
                cmdresult = 0;

            }
            else
            {
                cmdresult = int.Parse(obj.ToString());

            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="strSql">strSql</param>
        /// <param name="cmdParms">cmdParms</param>
        /// <returns></returns>
        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            // Goes through the parameterized ExecuteScalar, which returns null for no row or NULL,
            // so both give false; any non-zero integer gives true. As above, a non-integer result
            // throws from int.Parse.
            object obj = DbHelperSQL.ExecuteScalar(strSql, cmdParms);
            int cmdresult;
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #region 执行简单SQL语句
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteNonQuery(string SQLString)
        {
            // Runs one statement in its own transaction and commits only when it reports a
            // non-zero row count. A count of 0 rolls back and returns 0. Statements that report
            // -1, such as DDL or batches under SET NOCOUNT ON, are committed and return -1. An
            // empty string returns 0 without touching the database.
            if (SQLString == "") return 0;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(SQLString, connection))
                {
                    connection.Open();
                    SqlTransaction tran = connection.BeginTransaction();
                    try
                    {
                        // The connection now has a pending local transaction, and SqlClient
                        // refuses to run a command on it unless the command is enlisted like this.
                        cmd.Transaction = tran;
                        int rows = cmd.ExecuteNonQuery();
                        if (rows != 0)
                        {
                            tran.Commit();
                            return rows;
                        }
                        else
                        {
                            tran.Rollback();
                            return 0;
                        }
                    }
                    catch (SqlException e)
                    {
                        tran.Rollback();
                        connection.Close();
                        // The SqlException is replaced by a plain Exception carrying only its
                        // message, so callers cannot read the SQL error number. The other Execute
                        // methods share this pattern.
                        throw new Exception(e.Message);
                    }
                }
            }
         }



        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteNonQueryNoTran(string SQLString)
        {
            // Same as ExecuteNonQuery(string) but without a transaction, so the statement's
            // changes stand whatever count it reports. A timeout of 0 lets the command run without
            // limit. Any count of 0 or below, including -1, is returned as 0.
            if (SQLString == "") return 0;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(SQLString, connection))
                {

                    cmd.CommandTimeout = 0;
                    connection.Open();
                    try
                    {

                        int rows = cmd.ExecuteNonQuery();
                        if (rows > 0)
                        {
                            return rows;
                        }
                        else
                        {
                             return 0;
                        }
                    }
                    catch (SqlException e)
                    {

                        connection.Close();
                        throw new Exception(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <param name="Times">超时时间,新增时60,修改时120</param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteSqlByTime(string SQLString, int Times)
        {
            // Runs the statement with a caller-chosen timeout in seconds (0 means no limit) and no
            // transaction, returning the raw count, which may be -1.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(SQLString, connection))
                {
                    try
                    {
                        connection.Open();
                        cmd.CommandTimeout = Times;
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (SqlException e)
                    {

                        connection.Close();
                        throw new Exception(e.Message);
                    }
                }
            }
        }



        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="SQLStringList">多条SQL语句</param>		
        public static bool ExecuteSqlTran(ArrayList SQLStringList)
        {
            // Runs the list's statements in order inside one transaction and commits only if all
            // succeed. Entries whose trimmed text is at most one character are skipped. On a
            // SqlException, the failing entry's 1-based position is shown, the transaction is
            // rolled back and false is returned. Exceptions of other types propagate to the
            // caller.
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                SqlTransaction tx = conn.BeginTransaction();
                // Every statement below reuses this one enlisted command, so they all share the
                // transaction.
                cmd.Transaction = tx;
                int index = 0;
                try
                {
                    for (int n = 0; n < SQLStringList.Count; n++)
                    {
                        // index counts every entry reached, skipped ones included, so it matches
                        // the list position. For entries "A", "" and "B" with B failing, 3 is
                        // shown.
                        index += 1;
                        string strsql = SQLStringList[n].ToString();
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    tx.Commit();

                }
                catch (SqlException)
                {
                    // The message box shows only the entry position, not the SQL error text.
                    MessageBox.Show(index.ToString());

                    tx.Rollback();

                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 执行带一个存储过程参数的的SQL语句。
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <param name="content">参数内容,比如一个字段是格式复杂的文章，有特殊符号，可以通过这个方式添加</param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteNonQuery(string SQLString, string content)
        {
            // Chosen when the second argument is a string rather than SqlParameter values.
            // SQLString must reference @content, which is bound as NText so long text or special
            // characters need no escaping. Commits only when more than 0 rows change; 0 or -1
            // rolls back and returns 0.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                SqlTransaction trans = connection.BeginTransaction();
                SqlCommand cmd = new SqlCommand(SQLString, connection);
                cmd.Transaction = trans;
                System.Data.SqlClient.SqlParameter myParameter = new System.Data.SqlClient.SqlParameter("@content", SqlDbType.NText);
                myParameter.Value = content;
                cmd.Parameters.Add(myParameter);
                try
                {

                    int rows = cmd.ExecuteNonQuery();
                    if (rows > 0)
                    {
                        trans.Commit();
                        return rows;
                    }
                    else
                    {
                        trans.Rollback();
                        return 0;
                    }
                }
                catch (SqlException e)
                {
                    trans.Rollback();
                    throw new Exception(e.Message);
                }
                finally
                {
                    cmd.Dispose();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// 执行带一个@content参数的查询语句，返回查询结果（object）
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <param name="content">参数内容</param>
        /// <returns>查询结果（object）</returns>
        public static object ExecuteSqlGet(string SQLString, string content)
        {
            // Runs a scalar query with the same NText @content binding. No row or NULL returns
            // null; otherwise the boxed value is returned.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                SqlCommand cmd = new SqlCommand(SQLString, connection);
                System.Data.SqlClient.SqlParameter myParameter = new System.Data.SqlClient.SqlParameter("@content", SqlDbType.NText);
                myParameter.Value = content;
                cmd.Parameters.Add(myParameter);
                try
                {
                    connection.Open();
                    object obj = cmd.ExecuteScalar();
                    if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                    {
                        return null;
                    }
                    else
                    {
                        return obj;
                    }
                }
                catch (SqlException e)
                {

                    throw new Exception(e.Message);
                }
                finally
                {
                    cmd.Dispose();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// 向数据库里插入图像格式的字段(和上面情况类似的另一种实例)
        /// </summary>
        /// <param name="strSQL">SQL语句</param>
        /// <param name="fs">图像字节,数据库的字段类型为image的情况</param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteSqlInsertImg(string strSQL, byte[] fs)
        {
            // Binds fs as parameter @fs of type Image for a binary column. The statement runs
            // without a transaction, and the raw row count is returned.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                SqlCommand cmd = new SqlCommand(strSQL, connection);
                System.Data.SqlClient.SqlParameter myParameter = new System.Data.SqlClient.SqlParameter("@fs", SqlDbType.Image);
                myParameter.Value = fs;
                cmd.Parameters.Add(myParameter);
                try
                {
                    connection.Open();
                    int rows = cmd.ExecuteNonQuery();
                    return rows;
                }
                catch (SqlException e)
                {
                    throw new Exception(e.Message);
                }
                finally
                {
                    cmd.Dispose();
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// 检查是否允许审核
        /// </summary>
        /// <param name="myGongHao">目前用户的工号</param>
        /// <param name="cjr">创建人的工号</param>
        /// <returns></returns>
        public static bool ifCanShenHe(string myGongHao, string cjr)
        {
            // Decides whether myGongHao may approve a record created by cjr. The creator check
            // applies only when the setting 审核允许 is 是, and then approval is refused when the
            // trimmed codes are equal. Otherwise, including when the setting row is missing,
            // approval is allowed. Example: setting 是, myGongHao "0012 " and cjr "0012" gives
            // false. Both arguments must be non-null because they are trimmed.
            bool bl = false;
            string bl1 = ExecuteScalar("SELECT [审核允许] FROM  [人事_工资_初始设置] ");
            if (bl1 == "是")
            {
                if (myGongHao.Trim() == cjr.Trim())
                {
                    bl = false;
                }
                else
                {
                    bl = true;
                }
            }
            else
            {
                bl = true;
            }

            return bl;
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）。
        /// </summary>
        /// <param name="SQLString">计算查询结果语句</param>
        /// <returns>查询结果（object）</returns>
        public static string ExecuteScalar(string SQLString)
        {
            // Single-argument form: returns the first column of the first row as a string, or an
            // empty string for no row or NULL. One-argument calls bind here rather than to the
            // params overload, so those callers get a string, never null.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand(SQLString, connection))
                {
                    try
                    {
                        connection.Open();
                        object obj = cmd.ExecuteScalar();
                        if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                        {
                            return "";
                        }
                        else
                        {

                            return obj.ToString();
                        }
                    }
                    catch (SqlException e)
                    {
                        connection.Close();
                        throw new Exception(e.Message);

                    }
                }
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回SqlDataReader（注意：调用该方法后，一定要对SqlDataReader进行Close）。
        /// </summary>
        /// <param name="strSQL">计算查询结果语句</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader ExecuteReader(string strSQL)
        {
            // The connection is not in a using block. CommandBehavior.CloseConnection closes it
            // when the caller closes the returned reader, so the caller must always close or
            // dispose the reader.
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand(strSQL, connection);
            try
            {
                connection.Open();
                SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return myReader;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message);
            }

        }

        /// <summary>
        /// 绑定下拉列表框
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="cb"></param>
        /// <param name="displayMember"></param>
        /// <param name="valueMember"></param>
        public static void BindDrop(string sql, ComboBox cb, string displayMember, string valueMember)
        {

            // The query must return a column named 是否默认 besides displayMember and valueMember.
            // After binding, the first row whose 是否默认 is "1" sets the box text to its display
            // value. With no such row, the binding's own first-item selection remains.
            DataTable dn = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
            cb.DisplayMember = displayMember;
            cb.ValueMember = valueMember;
            cb.DataSource = dn;
            for (int i = 0; i < dn.Rows.Count; i++)
            {
                // The comparison is on text: a bit column comes back as Boolean and prints as True
                // or False, so it never equals "1"; 是否默认 must be numeric or text.
                if (dn.Rows[i]["是否默认"].ToString() == "1")
                {
                    cb.Text = dn.Rows[i][displayMember].ToString();
                    break;
                }
            }
            KeepPickOnEnter(cb);
        }



        /// <summary>
        /// Clears DataSource before changing DisplayMember and ValueMember, so the new member names
        /// are never applied against a previously bound source that may lack those columns. Binds
        /// through the table's DefaultView and sets no default item.
        /// </summary>
        public static void BindDropOther(string sql, ComboBox cb, string displayMember, string valueMember)
        {
            cb.DataSource = null;
            DataTable dn = new DataTable();
            dn = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
            DataView view = dn.DefaultView;
            cb.DisplayMember = displayMember;
            cb.ValueMember = valueMember;
            cb.DataSource = view;
            KeepPickOnEnter(cb);
        }

        // Mono clears an editable combo's pick when Enter is pressed in it and keeps the text
        // (.NET keeps the pick): the pick made before Enter is put back. Attached once per box,
        // though a box may be bound again.
        private static int pickBeforeEnter = -1;

        /// <summary>
        /// Unsubscribing a handler that was never attached does nothing, so the first call simply
        /// adds both handlers.
        /// </summary>
        public static void KeepPickOnEnter(ComboBox cb)
        {
            cb.KeyDown -= PickBeforeEnter;
            cb.KeyDown += PickBeforeEnter;
            cb.KeyUp -= PickAfterEnter;
            cb.KeyUp += PickAfterEnter;
        }

        /// <summary>
        /// Records the index at KeyDown of Enter in one static field shared by all boxes. This
        /// relies on the KeyDown and KeyUp of a single Enter press reaching the same box.
        /// </summary>
        private static void PickBeforeEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) pickBeforeEnter = ((ComboBox)sender).SelectedIndex;
        }

        private static void PickAfterEnter(object sender, KeyEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // Restores only when the pick was cleared to -1, so a box that kept its pick is left
            // alone. Example: item 3 chosen, Enter clears it to -1, KeyUp sets it back to 3.
            if (e.KeyCode == Keys.Enter && cb.SelectedIndex == -1) cb.SelectedIndex = pickBeforeEnter;
        }




        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>DataSet</returns>
        public static DataSet ExecuteDataSet(string SQLString)
        {
            // Fills one table named "ds" with the query result; callers take Tables[0]. A
            // SqlException is rethrown with only its message.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                DataSet ds = new DataSet();
                try
                {
                    connection.Open();
                    SqlDataAdapter command = new SqlDataAdapter(SQLString, connection);
                    command.Fill(ds, "ds");
                }
                catch (SqlException ex)
                {
                    throw new Exception(ex.Message);
                }
                return ds;
            }
        }

        public static void CreateGVNum(DataGridView gv1)
        {
        }

        /// <summary>
        /// 是否锁定，不能修改和删除
        /// </summary>
        /// <returns></returns>
        public static bool IsSuoDing()
        {
            // true only when 是否盘点 in the first row returned from 库存_初始设置 is the text 是. An empty
            // table or NULL gives false.
            string sql = "select  top 1 [是否盘点] from [库存_初始设置] ";
            string str = DbHelperSQL.ExecuteScalar(sql);
            if (str == "是")
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 判断是否为整数
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static bool IsNum(string a)
        {
            // Parses with Convert.ToInt32 under the current culture. Non-integer or overflowing
            // text such as "12.5" or "3000000000" throws and yields false. null yields true,
            // because Convert.ToInt32 maps a null string to 0.
            try
            {
                int b = Convert.ToInt32(a);
                return true;
            }
            catch
            {
                return false;
            }

        }


        public static bool IsFloatNum(string a)
        {
            try
            {
                double b = Convert.ToDouble(a);
                return true;
            }
            catch
            {
                return false;
            }

        }



        /// <summary>
        /// Same pattern with Convert.ToDateTime, which maps null to DateTime.MinValue, so null
        /// yields true.
        /// </summary>
        public static bool IsDateNum(string a)
        {
            try
            {
                DateTime b = Convert.ToDateTime(a);
                return true;
            }
            catch
            {
                return false;
            }

        }


        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <param name="Times">超时时间,修改时120</param>
        /// <returns>DataSet</returns>
        public static DataSet ExecuteDataSet(string SQLString, int Times)
        {
            // Overload chosen for an int second argument. Times is the command timeout in seconds,
            // with 0 meaning no limit.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                DataSet ds = new DataSet();
                try
                {
                    connection.Open();
                    SqlDataAdapter command = new SqlDataAdapter(SQLString, connection);
                    // The timeout goes on the adapter's SelectCommand because that is the command
                    // Fill runs.
                    command.SelectCommand.CommandTimeout = Times;
                    command.Fill(ds, "ds");
                }
                catch (SqlException ex)
                {
                    throw new Exception(ex.Message);
                }
                return ds;
            }
        }
        /// <summary>
        /// 按页分散查询
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="keyField">查询字段</param>
        /// <param name="where">查询条件</param>
        /// <param name="countPerPage">每页行数</param>
        /// <param name="pageIndex">欲显示的页数</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="recordCount">总行数</param>
        /// <returns>DataTable</returns>	
        public static DataTable FetchDataByPage(string tableName, string keyField, string @where, int countPerPage, int pageIndex, ref int pageCount, ref int recordCount)
        {
            // Returns one page of rows ordered by keyField descending, with pageIndex counted from
            // 0. The total is counted only while pageCount is below 1, so a caller passing back
            // the computed pageCount skips the count on later pages. Any exception, such as a bad
            // table or column name, returns null with the message discarded. Paging by NOT IN on
            // keyField requires keyField to be unique.
            using (SqlConnection myConnection = new SqlConnection(connectionString))
            {
                try
                {
                    myConnection.Open();
                    string strWhere = "";
                    string strAnd = "";
                    //如果where字符串不为空，则加入"WHERE "
                    if (@where != "")
                    {
                        // The where text is used twice: after WHERE in the count and inner query,
                        // and after AND in the outer query, whose WHERE already holds the NOT IN
                        // test.
                        strWhere = " WHERE " + @where;
                        strAnd = " AND " + @where;
                    }
                    string mySelectCommand = "";
                    //如果当前计算的总页数小于1则认为还未计算出总页数，需要再计算
                    if (pageCount < 1)
                    {
                        //进行计算总行数的查询Sql语句
                        mySelectCommand = "SELECT COUNT(*) FROM " + tableName + " " + strWhere;
                        SqlCommand myCommand = new SqlCommand(mySelectCommand, myConnection);
                        // If the count does not parse, recordCount becomes 0 and pageCount stays
                        // unchanged, so the next call counts again.
                        Int32.TryParse(myCommand.ExecuteScalar().ToString(), out recordCount);
                        if (recordCount > 0)
                        {
                            //计算证页数并返回
                            pageCount = recordCount / countPerPage;
                            // Ceiling division: 45 records at 20 per page gives 45 / 20 = 2, plus
                            // 1 for the remainder of 5, so 3 pages.
                            if ((recordCount % countPerPage) != 0) pageCount += 1;
                        }
                    }

                    //进行用于查询显示记录的Sql语句
                    mySelectCommand = "SELECT TOP " + countPerPage +
                        " * FROM " + tableName + " WHERE " + keyField + " NOT IN(SELECT TOP " + countPerPage * pageIndex + " " + keyField + " FROM " + tableName + strWhere + " ORDER BY " + keyField + " desc )" + strAnd + " ORDER BY " + keyField + " desc ";
                    //建立Command对象
                    SqlDataAdapter myCommand1 = new SqlDataAdapter(mySelectCommand, myConnection);
                    // The statement built above skips the first countPerPage × pageIndex keys in
                    // descending order and takes the next countPerPage. Example: at 20 per page,
                    // pageIndex 2 excludes the top 40 keys and returns rows 41 to 60; pageIndex 0
                    // excludes none.
                    DataSet myDataSet = new DataSet();
                    //填充DataSet对象
                    myCommand1.Fill(myDataSet);
                    DataTable myResult = myDataSet.Tables[0];
                    return myResult;
                }
                catch (Exception ex)
                {
                    string strerr = ex.Message;
                    return null;
                }
            }
        }
        #endregion



        #region 执行带参数的SQL语句
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteNonQuery(string SQLString, params SqlParameter[] cmdParms)
        {
            // PrepareCommand opens the connection and attaches the parameters. No transaction is
            // used, and the raw row count is returned.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    try
                    {
                        PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                        int rows = cmd.ExecuteNonQuery();
                        // A SqlParameter can belong to only one command's collection at a time, so
                        // clearing here frees the caller's parameter objects for reuse in another
                        // call.
                        cmd.Parameters.Clear();
                        return rows;
                    }
                    catch (SqlException e)
                    {
                        throw new Exception(e.Message);
                    }
                }
            }
        }
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>

        public static int ExecuteNonQuery(string SQLString, CommandType cmdType, params SqlParameter[] cmdParms)
        {
            // Same as the params overload but applies cmdType, for example
            // CommandType.StoredProcedure to call a procedure by name.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    try
                    {
                        PrepareCommand(cmd, connection, null, SQLString, cmdParms, cmdType);
                        int rows = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        return rows;
                    }
                    catch (SqlException e)
                    {
                        throw new Exception(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="SQLStringList">SQL语句的哈希表（key为sql语句，value是该语句的SqlParameter[]）</param>
        public static void ExecuteSqlTran(Hashtable SQLStringList)
        {
            // Runs every key as SQL, with its value as the SqlParameter[], inside one transaction;
            // any exception rolls back and is rethrown unchanged. Hashtable enumeration order is
            // not insertion order, so callers cannot rely on which statement runs first. Because
            // keys are unique, the same SQL text can appear only once.
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                // The transaction is passed to PrepareCommand for every statement, which enlists
                // the reused command in it.
                using (SqlTransaction trans = conn.BeginTransaction())
                {
                    SqlCommand cmd = new SqlCommand();
                    try
                    {
                        //循环
                        foreach (DictionaryEntry myDE in SQLStringList)
                        {
                            string cmdText = myDE.Key.ToString();
                            // The value must be a SqlParameter[] or null; PrepareCommand skips a
                            // null array.
                            SqlParameter[] cmdParms = (SqlParameter[])myDE.Value;
                            PrepareCommand(cmd, conn, trans, cmdText, cmdParms);
                            int val = cmd.ExecuteNonQuery();
                            // One SqlCommand serves every statement, so its parameters are cleared
                            // before the next statement adds its own.
                            cmd.Parameters.Clear();
                        }

                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）。
        /// </summary>
        /// <param name="SQLString">计算查询结果语句</param>
        /// <returns>查询结果（object）</returns>
        public static object ExecuteScalar(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    try
                    {
                        PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                        object obj = cmd.ExecuteScalar();
                        cmd.Parameters.Clear();
                        if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                        {
                            return null;
                        }
                        else
                        {
                            return obj;
                        }
                    }
                    catch (SqlException e)
                    {
                        throw new Exception(e.Message);
                    }
                }
            }
        }
        /// <summary>
        /// 执行查询语句，返回SqlDataReader
        /// </summary>
        /// <param name="strSQL">查询语句</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader ExecuteReader(string SQLString, params SqlParameter[] cmdParms)
        {
            // Parameters are cleared as soon as the reader exists. The caller owns the reader and
            // must close it, which also closes the connection through CloseConnection.
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand();
            try
            {
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return myReader;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message);
            }

        }
        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>DataSet</returns>
        public static DataSet ExecuteDataSet(string SQLString, params SqlParameter[] cmdParms)
        {
            // PrepareCommand opens the connection before Fill. Because the connection is already
            // open, the adapter leaves it open and the using block closes it.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    try
                    {
                        da.Fill(ds, "ds");
                        cmd.Parameters.Clear();
                    }
                    catch (SqlException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    return ds;
                }
            }
        }


        /// <summary>
        /// Opens conn if needed, points cmd at it and at trans when one is given, and adds the
        /// parameters to a text command. Input and InputOutput parameters with a null Value are set
        /// to DBNull.Value, because SqlClient treats a null Value as not supplied. Output and
        /// ReturnValue parameters are left as they are.
        /// </summary>
        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, string cmdText, SqlParameter[] cmdParms)
        {
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;

            if (cmdParms != null)
            {
                foreach (SqlParameter parameter in cmdParms)
                {
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                        (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
        }


        /// <summary>
        /// Identical to the overload above except that cmtType is applied instead of
        /// CommandType.Text.
        /// </summary>
        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, string cmdText, SqlParameter[] cmdParms, CommandType cmtType)
        {
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = cmtType;

            if (cmdParms != null)
            {
                foreach (SqlParameter parameter in cmdParms)
                {
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                        (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
        }
        #endregion

        #region 存储过程操作
        /// <summary>
        /// datareader
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static SqlDataReader RunProcedure(string storedProcName, IDataParameter[] parameters)
        {
            // The connection stays open inside the returned reader and is closed only when the
            // caller closes the reader.
            SqlConnection connection = new SqlConnection(connectionString);
            connection.Open();
            SqlDataReader returnReader;
            SqlCommand command = BuildQueryCommand(connection, storedProcName, parameters);
            command.CommandType = CommandType.StoredProcedure;
            returnReader = command.ExecuteReader(CommandBehavior.CloseConnection);
            return returnReader;

        }
        /// <summary>
        /// dataset
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DataSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName)
        {
            // Fills a table named tableName with the procedure's first result set; any further
            // result sets go into additional tables.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                DataSet dataSet = new DataSet();
                connection.Open();
                SqlDataAdapter sqlDA = new SqlDataAdapter();
                sqlDA.SelectCommand = BuildQueryCommand(connection, storedProcName, parameters);
                sqlDA.Fill(dataSet, tableName);
                connection.Close();
                return dataSet;
            }
        }
        /// <summary>
        ///  dataset
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <param name="tableName"></param>
        /// <param name="Times">超时时间</param>
        /// <returns></returns>
        public static DataSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName, int Times)
        {
            // Same as above, with a timeout in seconds set on the select command.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                DataSet dataSet = new DataSet();
                connection.Open();
                SqlDataAdapter sqlDA = new SqlDataAdapter();
                sqlDA.SelectCommand = BuildQueryCommand(connection, storedProcName, parameters);
                sqlDA.SelectCommand.CommandTimeout = Times;
                sqlDA.Fill(dataSet, tableName);
                connection.Close();
                return dataSet;
            }
        }

        /// <summary>
        /// Creates a stored-procedure command bound to connection. Null entries in parameters are
        /// skipped, but the array itself must not be null, and each entry must be a SqlParameter
        /// because foreach casts it. Unassigned Input and InputOutput values become DBNull.Value,
        /// as in PrepareCommand.
        /// </summary>
        private static SqlCommand BuildQueryCommand(SqlConnection connection, string storedProcName, IDataParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(storedProcName, connection);
            command.CommandType = CommandType.StoredProcedure;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter != null)
                {
                    // 检查未分配值的输出参数,将其分配以DBNull.Value.
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                        (parameter.Value == null))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }
        /// <summary>
        /// 执行存储过程，返回影响的行数		
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <param name="rowsAffected"></param>
        /// <returns></returns>
        public static int RunProcedure(string storedProcName, IDataParameter[] parameters, out int rowsAffected)
        {
            // Executes the procedure, returns its RETURN value, and passes the affected-row count
            // out through rowsAffected. The return value is read after ExecuteNonQuery completes,
            // because return parameters are filled only then.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                int result;
                connection.Open();
                SqlCommand command = BuildIntCommand(connection, storedProcName, parameters);
                rowsAffected = command.ExecuteNonQuery();
                result = (int)command.Parameters["ReturnValue"].Value;
                return result;
            }
        }
        /// <summary>
        /// 创建 SqlCommand 对象实例(用来返回一个整数值)	
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="parameters">存储过程参数</param>
        /// <returns>SqlCommand 对象实例</returns>
        private static SqlCommand BuildIntCommand(SqlConnection connection, string storedProcName, IDataParameter[] parameters)
        {
            // Adds an int parameter named ReturnValue with direction ReturnValue. SqlClient fills
            // it with the procedure's RETURN value, and RunProcedure reads it back by that name.
            SqlCommand command = BuildQueryCommand(connection, storedProcName, parameters);
            command.Parameters.Add(new SqlParameter("ReturnValue",
                SqlDbType.Int, 4, ParameterDirection.ReturnValue,
                false, 0, 0, string.Empty, DataRowVersion.Default, null));
            return command;
        }
        #endregion
        #region Excel
        /// <summary>
        /// 释放COM对象
        /// </summary>
        /// <param name="obj"></param>
        private static void ReleaseComObject(object obj)
        {
            // Decrements the runtime-callable wrapper's reference count for obj; null is ignored.
            if (obj != null)
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
        }

        /// <summary>
        /// All six SaveAsExcel wrappers end in SaveAsExcelWPS1's DataTable overload; the grid
        /// overloads first copy the grid through GetDgvToTable.
        /// </summary>
        public static void SaveAsExcel1(DataTable dn, string mySheetName)
        {
            SaveAsExcelWPS1(dn, mySheetName);
        }

        public static void SaveAsExcel(DataTable dn, string mySheetName)
        {
            SaveAsExcelWPS1(dn, mySheetName);
        }

        public static void SaveAsExcel(DataGridView gridView, string mySheetName)
        {
            SaveAsExcelWPS1(GetDgvToTable(gridView), mySheetName);
        }

        public static void SaveAsExcel1(DataGridView gridView, string mySheetName)
        {
            SaveAsExcelWPS1(GetDgvToTable(gridView), mySheetName);
        }

        public static void SaveAsExcel2(DataGridView gridView, string mySheetName)
        {
            SaveAsExcelWPS1(GetDgvToTable(gridView), mySheetName);
        }

        public static void SaveAsExcelTemp(DataGridView gridView, string mySheetName)
        {
            SaveAsExcelWPS1(GetDgvToTable(gridView), mySheetName);
        }



        /// <summary>
        /// DataGridView 转换成 DataTable
        /// </summary>
        public static DataTable GetDgvToTable(DataGridView dgv)
        {
            // Copies a grid's cells into a new DataTable with one column per grid column, named
            // after the grid column's Name. Each column's type comes from the value in the first
            // row; a null or DBNull there leaves the column as string. A grid with no rows makes
            // Rows[0] throw; the outer catch shows the error in a message box and the table built
            // so far is returned.
            DataTable table = new DataTable();
            try
            {
                for (int count = 0; count < dgv.Columns.Count; count++)
                {
                    DataColumn column = new DataColumn(dgv.Columns[count].Name.ToString());
                    if (dgv.Rows[0].Cells[count].Value != null && !Convert.IsDBNull(dgv.Rows[0].Cells[count].Value))
                    {
                        // Type.GetType with the full type name resolves core types such as
                        // System.Int32 or System.Decimal.
                        column.DataType = Type.GetType(dgv.Rows[0].Cells[count].Value.GetType().ToString());
                    }
                    table.Columns.Add(column);
                }

                for (int count = 0; count < dgv.Rows.Count; count++)
                {
                    // Skips the placeholder row that a grid allowing added rows keeps at the
                    // bottom.
                    if (dgv.Rows[count].IsNewRow) continue;
                    DataRow row = table.NewRow();
                    for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                    {
                        if (dgv.Rows[count].Cells[countsub].Value != null && !Convert.IsDBNull(dgv.Rows[count].Cells[countsub].Value))
                        {
                            try
                            {
                                // Values go in as strings, and DataRow converts them to the column
                                // type: "12.5" in a Decimal column becomes 12.5. Text that cannot
                                // convert, such as "abc" in an Int32 column, lands in the catch,
                                // which stores "0" instead.
                                row[countsub] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                            }
                            catch
                            {
                                row[countsub] = Convert.ToString("0");
                            }

                        }
                        else
                        {
                            row[countsub] = DBNull.Value;
                        }
                    }
                    table.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // Errors not caught per cell are shown to the user, and whatever the table holds
                // by then is returned.
                MessageBox.Show(ex.Message);
            }
            return table;
        }



        /// <summary>
        /// Asks for a target .xls path. If one is chosen, it writes dt there through
        /// ExcelRender.RenderToExcel, confirms, then opens the file. Cancelling leaves FileName
        /// empty, so nothing is written. Any exception, including one from the write or from
        /// opening the file, is shown in a message box rather than thrown.
        /// </summary>
        public static string SaveAsExcelWPS1(DataTable dt, string strTitle)
        {
            string fileName = "";
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.Filter = "导出Excel (*.xls)|*.xls";

                saveFileDialog.FilterIndex = 0;

                saveFileDialog.RestoreDirectory = true;

                // CreatePrompt asks the user to confirm when the chosen file does not exist yet.
                saveFileDialog.CreatePrompt = true;

                saveFileDialog.Title = "导出文件保存路径";

                saveFileDialog.ShowDialog();
                string sfileName = saveFileDialog.FileName;
                if (sfileName.Length != 0)
                {
                    ExcelRender.RenderToExcel(dt, sfileName);
                    MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Process.Start with a file path opens the file in whichever program is
                    // registered for its extension.
                    System.Diagnostics.Process.Start(sfileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示");

            }
            finally
            {
                // Forces a garbage collection after every export, whether or not it succeeded.
                GC.Collect();//垃圾回收。

            }
            return fileName;
        }
        public static string SaveAsExcelWPS1(DataGridView gridView, string strTitle)
        {
            string fileName = "";
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.Filter = "导出Excel (*.xls)|*.xls";

                saveFileDialog.FilterIndex = 0;

                saveFileDialog.RestoreDirectory = true;

                saveFileDialog.CreatePrompt = true;

                saveFileDialog.Title = "导出文件保存路径";

                saveFileDialog.ShowDialog();
                string sfileName = saveFileDialog.FileName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示");

            }
            finally
            {
                GC.Collect();//垃圾回收。

            }
            return fileName;
        }
        #endregion


        /// <summary>
        /// 更新计算单价数量
        /// </summary>
        /// <param name="bjyl"></param>
        /// <param name="hpCode"></param>
        public static void UpdateYongLiang(double bjyl, string hpCode)
        {
            // Rewrites 使用用量 for the whole tree below hpCode. Each child's usage is its 数量 / 基础数量
            // times the parent's usage bjyl, and the method recurses with that value into the
            // child's own children. Example: bjyl 10, a child with 数量 2 and 基础数量 4 gets 5, and its
            // child with 数量 3 and 基础数量 1 gets 15. Recursion ends only at codes with no children,
            // so the relations must not form a loop.
            string sql = " SELECT [编号]" + @"
                  ,[父货品编码]
                  ,[子货品编码]
                  ,[数量]
                  ,[基础数量]
                  ,[使用用量]
              FROM [生产_货品关系] where 父货品编码=@hpCode order by [顺序]  ";
            DataTable dn = ExecuteDataSet(sql, new SqlParameter("@hpCode", hpCode)).Tables[0];
            for (int i = 0; i < dn.Rows.Count; i++)
            {
                double chujishu = Convert.ToDouble(dn.Rows[i]["数量"].ToString()) / Convert.ToDouble(dn.Rows[i]["基础数量"].ToString()) * bjyl;
                sql = " update [生产_货品关系]  set 使用用量=" + chujishu.ToString() + " where 编号=@id  ";
                // Each update is a separate statement outside any transaction, so a failure
                // partway leaves earlier rows already changed.
                ExecuteNonQuery(sql, new SqlParameter("@id", dn.Rows[i]["编号"].ToString()));
                // Recursion happens inside the loop, so the tree is updated depth-first in 顺序
                // order.
                UpdateYongLiang(chujishu, dn.Rows[i]["子货品编码"].ToString());
            }
            dn.Dispose();
        }


        /// <summary>
        /// 判断所有子货是否需要升级
        /// </summary>
        /// <param name="sonCode"></param>
        /// <param name="parentCode"></param>
        /// <returns></returns>
        public static bool checkIfInOut(string sonCode, string parentCode)
        {
            // Returns false if parentCode is found anywhere below sonCode (child, grandchild and
            // so on), true otherwise. Example with A→B→C: checkIfInOut("A", "C") is false. Putting
            // sonCode under parentCode would close a loop exactly when this returns false. If the
            // relations already loop without passing parentCode, the recursion never ends.
            bool bl = true;
            string sql = "SELECT   [子货品编码] FROM [生产_货品关系] where 父货品编码 =@sonCode ";
            DataTable dn = ExecuteDataSet(sql, new SqlParameter("@sonCode", sonCode)).Tables[0];
            if (dn.Rows.Count != 0)
            {
                for (int i = 0; i < dn.Rows.Count; i++)
                {
                    if (dn.Rows[i]["子货品编码"].ToString() == parentCode)
                    {
                        bl = false;
                        break;
                    }
                    else
                    {
                        // Descends only when the direct child does not match; the first false from
                        // any branch stops the scan.
                        if (!checkIfInOut(dn.Rows[i]["子货品编码"].ToString(), parentCode))
                        {
                            bl = false;
                            break;
                        }
                    }
                }
            }



            dn.Dispose();
            return bl;
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="printDocument1"></param>
        /// <param name="panelReports"></param>
        public static void printPre(System.Drawing.Printing.PrintDocument printDocument1, Panel panelReports)
        {
            // Copies the panel's current on-screen pixels into memImage, then shows a print
            // preview of printDocument1 and prints it when the dialog returns OK. The capture
            // reads the window's device context, so it holds what the screen shows for that area
            // at that moment.
            Graphics g1 = panelReports.CreateGraphics();
            Size mySize = panelReports.Size;
            memImage = new Bitmap(mySize.Width, mySize.Height, g1);
            Graphics g2 = Graphics.FromImage(memImage);
            // Neither Graphics may draw between GetHdc and ReleaseHdc. Each handle must be
            // released on its own Graphics before that Graphics is disposed, the order kept below.
            IntPtr dc1 = g1.GetHdc();
            IntPtr dc2 = g2.GetHdc();

            // Copies from the panel's origin into the bitmap's origin over the client width and
            // height; the last argument is the raster operation passed through to GDI.
            BitBlt(dc2, 0, 0, panelReports.ClientRectangle.Width, panelReports.ClientRectangle.Height, dc1, 0, 0, 13369376);

            Image MyImages = (Image)memImage.Clone();
            g1.ReleaseHdc(dc1);
            g2.ReleaseHdc(dc2);
            g1.Dispose();
            g2.Dispose();


            PrintPreviewDialog ppdlg = new PrintPreviewDialog();//建立打印预览对话框

            ppdlg.Width = 800;

            ppdlg.Height = 600;



            ppdlg.Document = printDocument1;
            try
            {

                // Exceptions from showing the preview or printing are swallowed and never reach
                // the caller.
                if (ppdlg.ShowDialog() == DialogResult.OK)
                {

                    printDocument1.Print();
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// 检查是否补发工资
        /// </summary>
        public static bool checkIFSalary(string year, string month)
        {
            ///查询是否补发
            string sql = "select count(编号) from [人事_工资_发放记录] where 年份=@year and 月份=@month ";
            // true when there is no 发放记录 row for that year and month, false when at least one
            // exists.
            if (Convert.ToString(ExecuteScalar(sql, new SqlParameter("@year", year), new SqlParameter("@month", month))) == "0")
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 检查是否有交叉
        /// </summary>
        /// <param name="d1"></param>
        /// <param name="d2"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool checkIFJiaoCha(DateTime d1, DateTime d2, string type, string cardNo, string myID)
        {
            ///返回值
            bool bl = true;
            // Returns false when d1..d2 overlaps any existing record of the same employee and
            // type, ignoring record myID so an edited record is not compared with itself. d1 and
            // d2 are cut to whole days first. Touching dates count as overlap: an existing
            // 5th–10th and a new 10th–12th conflict because d1 equals d4. For ranges with start ≤
            // end, the four tests amount to d1 ≤ d4 and d3 ≤ d2.
            d1 = Convert.ToDateTime(d1.ToString("yyyy-MM-dd"));
            d2 = Convert.ToDateTime(d2.ToString("yyyy-MM-dd"));

            string sql = "select 开始日期,结束日期 from [人事_考勤_请假出差] where 工号=@cardNo and 类型=@type  and 编号<>@myID ";
            DataTable dn = ExecuteDataSet(sql, new SqlParameter("@cardNo", cardNo), new SqlParameter("@type", type), new SqlParameter("@myID", myID)).Tables[0];
            for (int i = 0; i < dn.Rows.Count; i++)
            {
                DateTime d3 = Convert.ToDateTime(dn.Rows[i]["开始日期"].ToString());
                DateTime d4 = Convert.ToDateTime(dn.Rows[i]["结束日期"].ToString());
                if (d1 >= d3 && d1 <= d4)
                {
                    bl = false;
                    break;
                }
                if (d2 >= d3 && d2 <= d4)
                {
                    bl = false;
                    break;
                }
                if (d3 >= d1 && d3 <= d2)
                {
                    bl = false;
                    break;
                }
                if (d4 >= d1 && d4 <= d2)
                {
                    bl = false;
                    break;
                } 
            }

            dn.Dispose();
            return bl;
        }


        /// <summary>
        /// Multiplies myNum by the 数量 of each ancestor link above hpCode in dn1. It finds the row
        /// where hpCode is a child and takes its parent. If that parent is a child too, it
        /// multiplies by that row's 数量 and repeats from the parent. Example with rows P→A 数量 2 and
        /// A→B 数量 3: getMyNum(dn1, "B", 3) gives 3 × 2 = 6, and P is no child, so 6 is returned.
        /// </summary>
        public static double getMyNum(DataTable dn1, string hpCode, double myNum)
        {
            double num = myNum;
            // Select filters with the code in single quotes; when a code has several parent rows,
            // only dr[0] is followed.
            DataRow[] dr = dn1.Select("子货品编码='" + hpCode + "'");
            if (dr.Length != 0)
            {
                string parentCode = dr[0]["父货品编码"].ToString();
                DataRow[] dr1 = dn1.Select("子货品编码='" + parentCode + "'");
                if (dr1.Length != 0)
                {
                    string hpCode1 = dr1[0]["数量"].ToString();
                    num = num * Convert.ToDouble(dr1[0]["数量"].ToString());
                    num = getMyNum(dn1, parentCode, num);
                }
            }
            return num;
        }



        /// <summary>
        /// Appends every descendant of hpCode to dn1 depth-first, each child followed immediately
        /// by its own subtree. Values go into dn1's columns by position: child code, name, spec,
        /// unit, parent code, level. Last comes the child's own 数量 scaled by getMyNum through all
        /// ancestor links.
        /// </summary>
        public static void getDGDataTable(DataTable dn1, DataTable dn, string hpCode)
        {
            DataRow[] dr = dn.Select("父货品编码='" + hpCode + "'");
            for (int i = 0; i < dr.Length; i++)
            {
                dn1.Rows.Add(dr[i]["子货品编码"].ToString(), dr[i]["货品名称"].ToString(), dr[i]["规格"].ToString(), dr[i]["单位"].ToString(), dr[i]["父货品编码"].ToString(), dr[i]["层级"].ToString(), getMyNum(dn, dr[i]["子货品编码"].ToString(), Convert.ToDouble(dr[i]["数量"].ToString())));
                DbHelperSQL.getDGDataTable(dn1, dn, dr[i]["子货品编码"].ToString());
            }
        }


        public static DataTable GetTableOrder(DataTable dn, string hpCode)
        {
            // Copy duplicates schema and rows and Clear empties the rows, leaving an empty table
            // with dn's columns in the order getDGDataTable fills by position. Only descendants
            // are added, not the root hpCode itself.
            DataTable dn1 = dn.Copy();
            dn1.Clear();
            DbHelperSQL.getDGDataTable(dn1, dn, hpCode);
            return dn1;
        }





        /// <summary>
        /// 根据工号查姓名
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static string getUserNameById(string userid)
        {
            // An empty id returns "" without a query. An id with no matching employee also returns
            // "", because the single-argument ExecuteScalar maps no row to an empty string. The id
            // passes through CommonUtil.QuotedToDBStr before being placed in the SQL text.
            if (userid == "")
            {
                return "";
            }
            string sql = "select isnull([姓名],'') from [人事_员工信息] where [工号] = " + WindowsFormsApplication1.Common.CommonUtil.QuotedToDBStr(userid);
            return DbHelperSQL.ExecuteScalar(sql).ToString();
        }




        /// <summary>
        /// Binds a yes/no list of DictionaryEntry structs, shown by their Value text and keyed by
        /// Key: 1 for 是 and 0 for 否, with 全部 first when isAll is true. defaultVal is matched
        /// against the keys, so 0 selects 否.
        /// </summary>
        public static void BindYesOrNoDrop(System.Windows.Forms.ComboBox cb, int defaultVal, bool isAll)
        {
            DictionaryEntry[] dic;
            if (isAll)
            {
                dic = new DictionaryEntry[3];

                dic[0].Key = "-1";
                dic[0].Value = "全部";

                dic[1].Key = 1;
                dic[1].Value = "是";

                dic[2].Key = 0;
                dic[2].Value = "否";
            }
            else
            {
                dic = new DictionaryEntry[2];

                dic[0].Key = 1;
                dic[0].Value = "是";

                dic[1].Key = 0;
                dic[1].Value = "否";
            }

            cb.DisplayMember = "Value";
            cb.ValueMember = "Key";
            cb.DataSource = dic;
            cb.SelectedValue = defaultVal;
        }


        /// <summary>
        /// 检查编辑框是否输入数字
        /// </summary>
        /// <param name="e"></param>
        public static void checkTextboxIsInt(KeyPressEventArgs e)
        {
            // Accepts digits 0–9 (codes 48–57), backspace (8) and Enter; setting Handled to true
            // swallows every other key, including minus and the decimal point. Only typed keys
            // pass through KeyPress, so pasted text is not filtered.
            if (e.KeyChar == '\r' || (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Adds 1 and left-pads to five digits. Example: "41" gives "00042", "9999" gives "10000",
        /// and "99999" gives six digits, "100000". A result of 0 or below falls to the last branch
        /// unpadded, and non-integer text throws.
        /// </summary>
        private static string getFiveCode(string a)
        {
            int b = Convert.ToInt32(a) + 1;
            if (b > 0 && b < 10)
            {
                return "0000" + b.ToString();
            }
            else if (b >= 10 && b < 100)
            {
                return "000" + b.ToString();
            }
            else if (b >= 100 && b < 1000)
            {
                return "00" + b.ToString();
            }
            else if (b >= 1000 && b < 10000)
            {
                return "0" + b.ToString();
            }
            else
            {
                return b.ToString();
            }
        }


        #region  备份数据库 恢复数据库

        /// <summary> 
        /// 备份 
        /// </summary> 
        /// <param name="ServerName">服务名 </param> 
        /// <param name="UserName">用户名 </param> 
        /// <param name="Password">密码 </param> 
        /// <param name="strFileName">备份数据库文件名 </param> 
        /// <param name="strDbName">库名 </param> 
        public static bool BackData(string ServerName, string UserName, string Password, string strFileName, string strDbName)
        {
            // Backs up strDbName to strFileName through SQL-DMO. Initialize = true overwrites any
            // backup sets already in the file. It either returns true or throws: a failure is
            // rethrown with a prefixed message, and DisConnect runs in the finally block either
            // way.
            SQLDMO.SQLServer sqlServer = new SQLDMO.SQLServerClass();
            try

            {

                // Connects with SQL Server authentication using the given user name and password.
                sqlServer.Connect(ServerName, UserName, Password);
                SQLDMO.Backup backup = new SQLDMO.BackupClass();
                backup.Action = SQLDMO.SQLDMO_BACKUP_TYPE.SQLDMOBackup_Database;
                backup.Initialize = true;
                backup.Files = strFileName;
                backup.Database = strDbName;
                backup.SQLBackup(sqlServer);
                return true;

            }

            catch (Exception ex)

            {

                throw new Exception("备份数据库失败" + ex.Message);

            }

            finally
            {
                sqlServer.DisConnect();
            }
        }


        #endregion


        public static string getPCNum(string MyType, DateTime MyTimeInfo)
        {
            // Builds the next 批次号 for today from the local clock: yyMMdd followed by a four-digit
            // sequence. The sequence is one above today's highest batch number in 销售_订单主表, or 0001
            // for the day's first. Any other MyType returns an empty string.
            MyTimeInfo = System.DateTime.Now;
            string result = "";//返回值
            int searchNum = 0;//搜索出的数字
            string searchNumstr = "";//搜索出来的字符型数字
            switch (MyType)
            {
                //销售订单
                case "批次号":

                    // Today is selected as 创建日期 from the yyyy-MM-dd date inclusive to the next
                    // day's date exclusive.
                    string sql1 = "SELECT isnull(max([批次号]),'')  FROM [销售_订单主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql1);
                    // isnull turns a NULL max into an empty string, so this branch means no batch
                    // number exists yet for today.
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "0001";
                    }
                    else
                    {
                        // Characters 6 to 9 of the stored number are the sequence. Example: a
                        // highest number ending in 0042 gives 43, so the result is yyMMdd0043;
                        // sequences of 10000 or more are appended unpadded.
                        searchNumstr = searchNumstr.Substring(6, 4);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "000" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "00" + searchNum;
                        }


                        else if (searchNum >= 100 && searchNum < 1000)
                        {
                            result = "0" + searchNum;
                        }
                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// 获的单号
        /// </summary>
        /// <param name="MyType"></param>
        /// <returns></returns>
        public static string getOrderCode(string MyType)
        {


            // Builds a document code from MyType's rule row in 系统_自定义单据编号. The parts are 代号, then
            // 分格符号, then changeLZ's date part plus another separator when that part is not empty,
            // then the first 随机编号位数 characters of a new GUID. Example: 代号 XS, separator -, style 4
            // and 6 characters give XS-yyyyMMdd- plus six hex characters. Rows[0] throws when
            // MyType has no rule row.
            string result = "";

            string sql = "  SELECT [编号]" + @"
                  ,[单据类型]
                  ,[代号]
                  ,[编派方式]
                  ,[分格符号]
                  ,[随机编号位数]
              FROM [系统_自定义单据编号] where 单据类型=@MyType ";
            DataTable dn = DbHelperSQL.ExecuteDataSet(sql, new SqlParameter("@MyType", MyType)).Tables[0];
            result = dn.Rows[0]["代号"].ToString();
            // 随机编号位数 must be integer text, or Convert.ToInt32 throws.
            int b1 = Convert.ToInt32(dn.Rows[0]["随机编号位数"].ToString());
            string b2 = dn.Rows[0]["分格符号"].ToString();
            string b3 = changeLZ(dn.Rows[0]["编派方式"].ToString());
            dn.Dispose();
            string b = "";
            b = result + b2;
            if (b3 != "")
            {
                b = b + b3 + b2;
            }
            // Guid.ToString() has 36 characters, with hyphens at positions 8, 13, 18 and 23. More
            // than 8 characters therefore include a hyphen, and more than 36 make Substring throw.
            // The characters are random, not a sequence.
            b = b + System.Guid.NewGuid().ToString().Substring(0, b1);


            return b;
        }



        public static string getOrderCode1(string MyType, DateTime MyTimeInfo)
        {
            // The date comes from the database server via getdate(), so all clients number by the
            // server's day. Each case reads characters 6 to 8 of today's highest number in its
            // table as the sequence, adds 1 and prepends yyMMdd, starting at 001 on a day with
            // none. Example: today's highest ending in 041 gives yyMMdd042. Padding covers values
            // up to 999; higher values are appended unpadded. An unmatched MyType returns an empty
            // string.
            MyTimeInfo = Convert.ToDateTime(DbHelperSQL.ExecuteScalar(" select getdate()"));
            string result = "";//返回值
            int searchNum = 0;//搜索出的数字
            string searchNumstr = "";//搜索出来的字符型数字
            switch (MyType)
            {
                //销售订单
                case "销售订单":

                    string sql1 = "SELECT isnull(max([订单号]),'')  FROM [销售_订单主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql1);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }
                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }

                    break;
                //销售发货
                case "销售发货":

                    string sql2 = "SELECT isnull(max([发货单号]),'')  FROM [销售_发货主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql2);

                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }


                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }
                    break;

                //销售退货
                case "销售退货":

                    string sql3 = "SELECT isnull(max([退货单号]),'')  FROM 销售_退货主表 where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql3);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }
                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }
                    break;
                //采购订单,委外订单
                case "采购订单":
                // Purchase and outsourcing orders share one counter because both read 订单编号 from
                // 采购_订单主表.
                case "委外订单":

                    string sql4 = "SELECT isnull(max([订单编号]),'')  FROM [采购_订单主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql4);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }


                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }

                    break;
                //请购单
                case "请购单":

                    string sql5 = "SELECT isnull(max([请购单号]),'')  FROM [采购_请购单主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql5);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }


                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }
                    break;
                //排产计划
                case "排产计划":
                    // Not date-based: the next value is max(编号)+1 over all rows, zero-padded
                    // according to its length. Example: "123" has length 3 and gets seven zeros,
                    // giving "0000000123"; an empty table gives "1", padded to "0000000001".
                    result = DbHelperSQL.ExecuteScalar("SELECT isnull(max([编号]),0)+ 1   FROM [人事_工资_排产控制] where 1=1 ");

                    switch (result.Length.ToString())
                    {
                        case "1":
                            result = "000000000" + result;
                            break;
                        case "2":
                            result = "00000000" + result;
                            break;
                        case "3":
                            result = "0000000" + result;
                            break;
                        case "4":
                            result = "000000" + result;
                            break;
                        case "5":
                            result = "00000" + result;
                            break;
                        case "6":
                            result = "0000" + result;
                            break;
                        case "7":
                            result = "000" + result;
                            break;
                        case "8":
                            result = "000" + result;
                            break;
                        case "9":
                            result = "00" + result;
                            break;
                        case "10":
                            result = "0" + result;
                            break;
                    };



                    break;
                //主生成计划
                case "主生产计划":
                    // Same scheme as 排产计划, counting the rows of 生产_主生产计划.
                    result = DbHelperSQL.ExecuteScalar(" SELECT isnull(max([编号]),0)+ 1 FROM [生产_主生产计划] where 1=1 ");

                    switch (result.Length.ToString())
                    {
                        case "1":
                            result = "000000000" + result;
                            break;
                        case "2":
                            result = "00000000" + result;
                            break;
                        case "3":
                            result = "0000000" + result;
                            break;
                        case "4":
                            result = "000000" + result;
                            break;
                        case "5":
                            result = "00000" + result;
                            break;
                        case "6":
                            result = "0000" + result;
                            break;
                        case "7":
                            result = "000" + result;
                            break;
                        case "8":
                            result = "000" + result;
                            break;
                        case "9":
                            result = "00" + result;
                            break;
                        case "10":
                            result = "0" + result;
                            break;
                    };

                    break;
                //调拨单
                case "调拨单":
                    string sql24 = "SELECT isnull(max([调拨单号]),'')  FROM [库存_调拨主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql24);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }
                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }

                    break;
                //盘点单
                case "盘点单":
                    string sql25 = "SELECT isnull(max([盘点单号]),'')  FROM [库存_盘点主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql25);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }


                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }
                    break;
                //采购到货单
                case "采购到货单":

                    string sql6 = "SELECT isnull(max([到货单号]),'')  FROM [库存_到货主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql6);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }


                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }
                    break;
                //采购退货单
                case "采购退货单":

                    string sql7 = "SELECT isnull(max([退货单号]),'')  FROM [库存_采购退货主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql7);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }


                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }
                    break;
                //领料单
                case "领料单":

                    string sql8 = "SELECT isnull(max([领料单号]),'')  FROM [库存_领料主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql8);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }
                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }
                    break;
                //车间退料单
                case "车间退料":

                    string sql9 = "SELECT isnull(max([退料单号]),'')  FROM [库存_车间退料主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql9);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }
                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }
                    break;
                //其它出库单
                case "其他出库单":

                    string sql10 = "SELECT isnull(max([其他发货单号]),'')  FROM [库存_其他发货主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql10);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }


                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }
                    break;
                //其它入库单
                case "其它入库单":

                    string sql11 = "SELECT isnull(max([入库单号]),'')  FROM [库存_其他入库主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql11);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }


                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }

                    break;
                //辅料领料单
                case "辅料领料单":

                    string sql12 = "SELECT isnull(max([单号]),'')  FROM [辅料_领用主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql12);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }


                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }
                    break;
                //辅料归还单
                case "辅料归还单":

                    string sql13 = "SELECT isnull(max([单号]),'')  FROM 辅料_归还主表 where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql13);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }


                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }
                    break;
                //辅料报损单
                case "辅料报损单":
                    string sql14 = "SELECT isnull(max([单号]),'')  FROM [辅料_报损主表] where [创建日期]>='" + MyTimeInfo.ToString("yyyy-MM-dd") + "' and 创建日期<'" + MyTimeInfo.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    searchNumstr = DbHelperSQL.ExecuteScalar(sql14);
                    if (searchNumstr == "")
                    {
                        result = MyTimeInfo.ToString("yyMMdd") + "001";
                    }
                    else
                    {
                        searchNumstr = searchNumstr.Substring(6, 3);
                        searchNum = Convert.ToInt32(searchNumstr) + 1;
                        if (searchNum < 10)
                        {
                            result = "00" + searchNum;
                        }
                        else if (searchNum >= 10 && searchNum < 100)
                        {
                            result = "0" + searchNum;
                        }


                        else
                        {
                            result = "" + searchNum;
                        }
                        result = MyTimeInfo.ToString("yyMMdd") + result;
                    }

                    break;

            }

            return result;
        }



        private static string changeLZ(string myNum)
        {
            // Unrecognized codes leave result empty, which getOrderCode treats as no date part.
            // Every date part is taken from the local clock.
            string result = "";//返回值
            switch (myNum)
            {
                //年
                case "1":
                    DateTime d1 = DateTime.Now;
                    result = d1.ToString("yyyy");

                    break;
                //年月
                case "2":
                    DateTime d2 = DateTime.Now;
                    result = d2.ToString("yyyyMM");
                    break;

                //月年
                case "3":
                    DateTime d3 = DateTime.Now;
                    result = d3.ToString("MMyyyy");
                    break;

                //年月日
                case "4":
                    DateTime d4 = DateTime.Now;
                    result = d4.ToString("yyyyMMdd");
                    break;

                //日月年
                case "5":
                    result = DateTime.Now.ToString("ddMMyyyy");
                    break;
                case "6":
                    result = "";
                    break;
            }
            return result;



        }

        /// <summary>
        /// 设置窗体button按钮图片
        /// </summary>
        public static void SetButtonImage(System.Windows.Forms.Form myForm)
        {
            // Expects a direct child control named tls1 that is a ToolStrip of ToolStripButtons
            // with each name below. Controls[name] searches only direct children, and a missing
            // item yields null, which throws NullReferenceException when its Image is set.
            ToolStrip tls = (ToolStrip)(myForm.Controls["tls1"]);
           
             ((ToolStripButton)(tls.Items["toolAdd"])).Image = Properties.Resources.增加1;
             ((ToolStripButton)(tls.Items["toolUpdate"])).Image = Properties.Resources.编辑1;
             ((ToolStripButton)(tls.Items["toolDel"])).Image = Properties.Resources.删除1;
             ((ToolStripButton)(tls.Items["toolQuery"])).Image = Properties.Resources.筛选1;
             ((ToolStripButton)(tls.Items["toolSave"])).Image = Properties.Resources.保存1;
             ((ToolStripButton)(tls.Items["toolCheck"])).Image = Properties.Resources.审核通过1;
             ((ToolStripButton)(tls.Items["toolCheckBack"])).Image = Properties.Resources.作废1;
             ((ToolStripButton)(tls.Items["toolUp"])).Image = Properties.Resources.上一页;
             ((ToolStripButton)(tls.Items["toolDown"])).Image = Properties.Resources.下一页;
             ((ToolStripButton)(tls.Items["toolPrint"])).Image = Properties.Resources.打印;
             ((ToolStripButton)(tls.Items["toolExcel"])).Image = Properties.Resources.导出1;
             ((ToolStripButton)(tls.Items["toolOther"])).Image = Properties.Resources.其他1;
        }


        /// <summary>
        /// 检查编辑框只能输入数字和小数点
        /// </summary>
        /// <param name="e"></param>
        public static void checkTextboxIsDouble(KeyPressEventArgs e)
        {
            // Like checkTextboxIsInt, but also lets '.' (46) through. Filtering is per key, so it
            // does not limit how many points are typed; IsFloatNum can test the finished text.
            if (e.KeyChar == '\r' || (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == 8 || e.KeyChar == 46 || e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        public static void SetButtonImageOther(Form myForm)
        {
            // Also sets each button's text with an & access key, includes toolRefresh and hides
            // toolPrint. Every item named here, including toolRefresh, must exist in tls1.
            ToolStrip tls = (ToolStrip)(myForm.Controls["tls1"]);
            ((ToolStripButton)(tls.Items["toolAdd"])).Image = Properties.Resources.增加1;
            ((ToolStripButton)(tls.Items["toolAdd"])).Text = "新增(&N)";
            ((ToolStripButton)(tls.Items["toolUpdate"])).Image = Properties.Resources.编辑1;
            ((ToolStripButton)(tls.Items["toolUpdate"])).Text = "修改(&E)";
            ((ToolStripButton)(tls.Items["toolDel"])).Image = Properties.Resources.删除1;
            ((ToolStripButton)(tls.Items["toolDel"])).Text = "删除(&D)";
            ((ToolStripButton)(tls.Items["toolQuery"])).Image = Properties.Resources.筛选1;
            ((ToolStripButton)(tls.Items["toolQuery"])).Text = "筛选(&F)";
            ((ToolStripButton)(tls.Items["toolSave"])).Image = Properties.Resources.保存1;
            ((ToolStripButton)(tls.Items["toolSave"])).Text = "保存(&S)";
            ((ToolStripButton)(tls.Items["toolRefresh"])).Image = Properties.Resources.刷新1;
            ((ToolStripButton)(tls.Items["toolRefresh"])).Text = "刷新(&F5)";
            ((ToolStripButton)(tls.Items["toolCheck"])).Image = Properties.Resources.审核通过1;
            ((ToolStripButton)(tls.Items["toolCheck"])).Text = "审核(&O)";
            ((ToolStripButton)(tls.Items["toolCheckBack"])).Image = Properties.Resources.作废1;
            ((ToolStripButton)(tls.Items["toolCheckBack"])).Text = "反审(&I)";
            ((ToolStripButton)(tls.Items["toolPrint"])).Image = Properties.Resources.打印;
            ((ToolStripButton)(tls.Items["toolPrint"])).Text = "打印(&P)";
            ((ToolStripButton)(tls.Items["toolPrint"])).Visible = false;
            ((ToolStripButton)(tls.Items["toolExcel"])).Image = Properties.Resources.导出1;
            ((ToolStripButton)(tls.Items["toolExcel"])).Text = "导出(&L)";
        }

        /// <summary>
        /// 设置窗体button按钮图片
        /// </summary>
        public static void SetButtonImageOther(Form myForm, string a, string b, string c, string d, string e, string f, string g,
            string h, string i, string j)
        {
            // The ten texts map in order to add, update, delete, query, save, refresh, check,
            // check-back, print and export. Unlike the overload above, print stays visible.
            ToolStrip tls = (ToolStrip)(myForm.Controls["tls1"]);
            ((ToolStripButton)(tls.Items["toolAdd"])).Image = Properties.Resources.增加1;
            ((ToolStripButton)(tls.Items["toolAdd"])).Text = a;
            ((ToolStripButton)(tls.Items["toolUpdate"])).Image = Properties.Resources.编辑1;
            ((ToolStripButton)(tls.Items["toolUpdate"])).Text = b;
            ((ToolStripButton)(tls.Items["toolDel"])).Image = Properties.Resources.删除1;
            ((ToolStripButton)(tls.Items["toolDel"])).Text = c;
            ((ToolStripButton)(tls.Items["toolQuery"])).Image = Properties.Resources.筛选1;
            ((ToolStripButton)(tls.Items["toolQuery"])).Text = d;
            ((ToolStripButton)(tls.Items["toolSave"])).Image = Properties.Resources.保存1;
            ((ToolStripButton)(tls.Items["toolSave"])).Text = e;
            ((ToolStripButton)(tls.Items["toolRefresh"])).Image = Properties.Resources.刷新1;
            ((ToolStripButton)(tls.Items["toolRefresh"])).Text = f;
            ((ToolStripButton)(tls.Items["toolCheck"])).Image = Properties.Resources.审核通过1;
            ((ToolStripButton)(tls.Items["toolCheck"])).Text = g;
            ((ToolStripButton)(tls.Items["toolCheckBack"])).Image = Properties.Resources.作废1;
            ((ToolStripButton)(tls.Items["toolCheckBack"])).Text = h;
            ((ToolStripButton)(tls.Items["toolPrint"])).Image = Properties.Resources.打印;
            ((ToolStripButton)(tls.Items["toolPrint"])).Text = i;
            ((ToolStripButton)(tls.Items["toolExcel"])).Image = Properties.Resources.导出1;
            ((ToolStripButton)(tls.Items["toolExcel"])).Text = j;
        }

        /// <summary>
        /// 现存量
        /// </summary>
        public static string showXCL(string hpCode, string cwbm)
        {
            // An empty hpCode returns an empty string. Otherwise the result reads 现存量: with the
            // total across warehouses, then 当前仓: with the total in cwbm, each 0 when no stock rows
            // exist.
            string result = "";
            if (hpCode != "")
            {
                result = "现存量:" + Convert.ToString(DbHelperSQL.ExecuteScalar("SELECT  isnull(sum(数量),0) as 数量 FROM [库存_现存量] where [货品编码]=@hpCode ", new SqlParameter("@hpCode", hpCode)));
               result = result+" 当前仓:" + Convert.ToString(DbHelperSQL.ExecuteScalar("SELECT  isnull(sum(数量),0) as 数量 FROM [库存_现存量] where [货品编码]=@hpCode and 仓库编号=@cwbm  ", new SqlParameter("@hpCode", hpCode), new SqlParameter("@cwbm", cwbm)));
            }
            return result;
        }
        //参数：窗体，菜单级次，权限数量。0为无，1为有
        public static void getUserPrivateOther(System.Windows.Forms.Form myForm, int titleIndex, string userCode, int a1, int b1, int c1, int d1, int e1, int f1, int g1, int h1, int i1, int j1)
        {
            // Sets form toolbar buttons from flags a1..j1 and from the user's permission row for
            // the function whose 编号 is myForm.Tag. A flag of 0 disables its button; a non-zero
            // flag leaves the decision to the permission. Add, update, delete and save need 编辑;
            // check and check-back need 审核; print needs 打印; export needs 导出. Query and refresh
            // follow their flags alone.
            string sql = @"        SELECT a.[编号]       ,a.[功能名称]      
                      ,isnull(b.[浏览],0) as 浏览     
                     ,isnull(b.[编辑] ,0) as 编辑    
                      ,isnull(b.[导出],0) as 导出    
                      ,isnull(b.[打印],0) as 打印     
                      ,isnull(b.[审核],0) as 审核   
                       FROM  [系统_功能模块] a left join   
                      (select * from [用户_使用权限] 
                    where 用户编号=@userCode) b on a.[编号]=b.[功能编号] 
                    where a.[编号]=" + myForm.Tag + @"  order by  a.排列顺序  ";
            // The left join keeps a row, with every permission 0, for a user without a permission
            // record. If the function number does not exist, dn is empty and Rows[0] throws once a
            // non-zero flag needs it. Form.Tag is placed into the SQL text, so it must be a
            // number.
            DataTable dn = DbHelperSQL.ExecuteDataSet(sql, new SqlParameter("@userCode", userCode)).Tables[0];
            ToolStrip tls = (ToolStrip)(myForm.Controls["tls1"]);


            // Every item starts enabled, so items not handled below, such as toolUp or toolDown if
            // present, stay enabled.
            for (int i = 0; i < tls.Items.Count; i++)
            {
                tls.Items[i].Enabled = true;


            }
            // Example: a1 = 1 with 编辑 "0" disables toolAdd, while a1 = 0 disables it whatever the
            // permission says.
            if (a1 == 0)
            {
                tls.Items["toolAdd"].Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["编辑"].ToString() == "1")
                {
                    tls.Items["toolAdd"].Enabled = true;
                }
                else
                {
                    tls.Items["toolAdd"].Enabled = false;
                }
            }

            if (b1 == 0)
            {
                tls.Items["toolUpdate"].Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["编辑"].ToString() == "1")
                {
                    tls.Items["toolUpdate"].Enabled = true;
                }
                else
                {
                    tls.Items["toolUpdate"].Enabled = false;
                }
            }

            if (c1 == 0)
            {
                tls.Items["toolDel"].Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["编辑"].ToString() == "1")
                {
                    tls.Items["toolDel"].Enabled = true;
                }
                else
                {
                    tls.Items["toolDel"].Enabled = false;
                }
            }


            if (d1 == 0)
            {
                tls.Items["toolSave"].Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["编辑"].ToString() == "1")
                {
                    tls.Items["toolSave"].Enabled = true;
                }
                else
                {
                    tls.Items["toolSave"].Enabled = false;
                }
            }


            // Query and refresh read no permission column; their flags alone decide.
            if (e1 == 0)
            {
                tls.Items["toolQuery"].Enabled = false;
            }
            else
            {
                tls.Items["toolQuery"].Enabled = true;
            }


            if (f1 == 0)
            {
                tls.Items["toolRefresh"].Enabled = false;
            }
            else
            {
                tls.Items["toolRefresh"].Enabled = true;
            }


            // Check and check-back both follow 审核.
            if (g1 == 0)
            {
                tls.Items["toolCheck"].Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["审核"].ToString() == "1")
                {
                    tls.Items["toolCheck"].Enabled = true;
                }
                else
                {
                    tls.Items["toolCheck"].Enabled = false;
                }
            }
            if (h1 == 0)
            {
                tls.Items["toolCheckBack"].Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["审核"].ToString() == "1")
                {
                    tls.Items["toolCheckBack"].Enabled = true;
                }
                else
                {
                    tls.Items["toolCheckBack"].Enabled = false;
                }
            }
            if (i1 == 0)
            {
                tls.Items["toolPrint"].Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["打印"].ToString() == "1")
                {
                    tls.Items["toolPrint"].Enabled = true;
                }
                else
                {
                    tls.Items["toolPrint"].Enabled = false;
                }
            }


            if (j1 == 0)
            {
                tls.Items["toolExcel"].Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["导出"].ToString() == "1")
                {
                    tls.Items["toolExcel"].Enabled = true;
                }
                else
                {
                    tls.Items["toolExcel"].Enabled = false;
                }
            }

            dn.Dispose();



        }
        //参数：窗体，菜单级次，权限数量。0为无，1为有
        public static void getUserPrivateNoGuiZe(System.Windows.Forms.Form myForm, string userCode, List<QuanXian> al1, List<QuanXian> al2, List<QuanXian> al3, List<QuanXian> al4, List<QuanXian> al5)
        {
            // Disables every toolbar item, then enables the items named by ButtonQXName in each
            // list whose permission is "1": al1 for 浏览, al2 and also al1 for 编辑, al3 for 导出, al4
            // for 打印, al5 for 审核. Null lists are skipped. A name missing from the toolbar yields
            // null and throws.
            string sql = @"        SELECT a.[编号]       ,a.[功能名称]      
                      ,isnull(b.[浏览],0) as 浏览     
                     ,isnull(b.[编辑] ,0) as 编辑    
                      ,isnull(b.[导出],0) as 导出    
                      ,isnull(b.[打印],0) as 打印     
                      ,isnull(b.[审核],0) as 审核   
                       FROM  [系统_功能模块] a left join   
                      (select * from [用户_使用权限] 
                    where 用户编号=@userCode) b on a.[编号]=b.[功能编号] 
                    where a.[编号]=" + myForm.Tag + @"  order by  a.排列顺序  ";
            DataTable dn = DbHelperSQL.ExecuteDataSet(sql, new SqlParameter("@userCode", userCode)).Tables[0];
            ToolStrip tls = (ToolStrip)(myForm.Controls["tls1"]);
            // Starting with everything disabled makes the lists the only way an item becomes
            // enabled, so items in no granted list stay off.
            for (int i = 0; i < tls.Items.Count; i++)
            {
                tls.Items[i].Enabled = false;


            }
            ///加载浏览权限
            if (dn.Rows[0]["浏览"].ToString() == "1")
            {
                if (al1 != null)
                {
                    for (int i = 0; i < al1.Count; i++)
                    {
                        tls.Items[al1[i].ButtonQXName].Enabled = true;
                    }
                }
            }

            //加载编辑权限
            if (dn.Rows[0]["编辑"].ToString() == "1")
            {
                if (al2 != null)
                {
                    for (int i = 0; i < al2.Count; i++)
                    {
                        tls.Items[al2[i].ButtonQXName].Enabled = true;
                    }
                }


                // Edit permission also enables al1's browse items, so a user with 编辑 but without
                // 浏览 still gets them.
                if (al1 != null)
                {
                    for (int i = 0; i < al1.Count; i++)
                    {
                        tls.Items[al1[i].ButtonQXName].Enabled = true;
                    }
                }
            }

            //加载导出权限

            if (dn.Rows[0]["导出"].ToString() == "1")
            {
                if (al3 != null)
                {
                    for (int i = 0; i < al3.Count; i++)
                    {
                        tls.Items[al3[i].ButtonQXName].Enabled = true;
                    }
                }
            }



            //加载打印权限
            if (dn.Rows[0]["打印"].ToString() == "1")
            {
                if (al4 != null)
                {
                    for (int i = 0; i < al4.Count; i++)
                    {
                        tls.Items[al4[i].ButtonQXName].Enabled = true;
                    }
                }
            }

            //加载审核权限
            if (dn.Rows[0]["审核"].ToString() == "1")
            {
                if (al5 != null)
                {
                    for (int i = 0; i < al5.Count; i++)
                    {
                        tls.Items[al5[i].ButtonQXName].Enabled = true;
                    }
                }
            }

            dn.Dispose();



        }




        /// <summary>
        /// Sets a detail form's buttons from flags a1..f1 and the permission row of the function in
        /// myForm.Owner.Tag, so Owner must be set before this runs. Check and back-check need 审核,
        /// print needs 打印, the two save buttons need 编辑, and close follows f1 alone. A 0 flag
        /// disables its button whatever the permission says.
        /// </summary>
        public static void setOrderUserPrivateOther(System.Windows.Forms.Form myForm, string userCode, int a1, int b1, int c1, int d1, int e1, int f1)
        {
            // Buttons are found by name among the form's direct children; a missing one is null
            // and throws when its Enabled is set.
            Button btnCheck = (Button)(myForm.Controls["btnCheck"]);
            Button btnBackCheck = (Button)(myForm.Controls["btnBackCheck"]);
            Button btnPrint = (Button)(myForm.Controls["btnPrint"]);
            Button btnSaveAndClose = (Button)(myForm.Controls["btnSaveAndClose"]);
            Button btnSaveAndNew = (Button)(myForm.Controls["btnSaveAndNew"]);
            Button btnClose = (Button)(myForm.Controls["btnClose"]);





            // Owner.Tag is placed into the SQL text, so it must be a function number.
            string sql = @"        SELECT a.[编号]       ,a.[功能名称]      
                      ,isnull(b.[浏览],0) as 浏览     
                     ,isnull(b.[编辑] ,0) as 编辑    
                      ,isnull(b.[导出],0) as 导出    
                      ,isnull(b.[打印],0) as 打印     
                      ,isnull(b.[审核],0) as 审核   
                       FROM  [系统_功能模块] a left join   
                      (select * from [用户_使用权限] 
                    where 用户编号=@userCode) b on a.[编号]=b.[功能编号] 
                    where a.[编号]=" + myForm.Owner.Tag + @"  order by  a.排列顺序  ";
            DataTable dn = DbHelperSQL.ExecuteDataSet(sql, new SqlParameter("@userCode", userCode)).Tables[0];

            if (a1 == 0)
            {
                btnCheck.Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["审核"].ToString() == "1")
                {
                    btnCheck.Enabled = true;
                }
                else
                {
                    btnCheck.Enabled = false;
                }
            }



            if (b1 == 0)
            {
                btnBackCheck.Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["审核"].ToString() == "1")
                {
                    btnBackCheck.Enabled = true;
                }
                else
                {
                    btnBackCheck.Enabled = false;
                }
            }

            if (c1 == 0)
            {
                btnPrint.Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["打印"].ToString() == "1")
                {
                    btnPrint.Enabled = true;
                }
                else
                {
                    btnPrint.Enabled = false;
                }
            }


            if (d1 == 0)
            {
                btnSaveAndClose.Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["编辑"].ToString() == "1")
                {
                    btnSaveAndClose.Enabled = true;
                }
                else
                {
                    btnSaveAndClose.Enabled = false;
                }
            }


            if (e1 == 0)
            {
                btnSaveAndNew.Enabled = false;
            }
            else
            {
                if (dn.Rows[0]["编辑"].ToString() == "1")
                {
                    btnSaveAndNew.Enabled = true;
                }
                else
                {
                    btnSaveAndNew.Enabled = false;
                }
            }

            // Close reads no permission column; f1 alone decides.
            if (f1 == 0)
            {
                btnClose.Enabled = false;
            }
            else
            {
                btnClose.Enabled = true;
            }



            dn.Dispose();



        }



        /// <summary>
        /// 调整菜单按钮权限
        /// </summary>
        /// <param name="level"></param>
        /// <param name="parentControl"></param>
        public static void SetUser1Private(string level, System.Windows.Forms.Form parentControl)
        {
            // For each control whose Tag text matches a 功能名称 among the functions under parent
            // number level, enables the control when the login user holds any of the five
            // permissions and disables it when all are 0. Controls without a Tag or without a
            // matching function are left untouched. A matching control must be a Button, or the
            // cast throws.
            string sql = @"        SELECT a.[编号]       ,a.[功能名称]        ,isnull(b.[浏览],0) as 浏览      ,isnull(b.[编辑] ,0) as 编辑      ,isnull(b.[导出],0) as 导出      ,isnull(b.[打印],0) as 打印       ,isnull(b.[审核],0) as 审核      FROM  [系统_功能模块] a left join     (select * from [用户_使用权限] where 用户编号=@userName) b on a.[编号]=b.[功能编号] where a.[父编号]=" + level + @"  order by  a.排列顺序 ";
            // The user is always the logged-in one, frmLogin.loginUserName, compared against 用户编号.
            DataTable dn = DbHelperSQL.ExecuteDataSet(sql, new SqlParameter("@userName", frmLogin.loginUserName)).Tables[0];


            for (int i = 0; i < parentControl.Controls.Count; i++)
            {
                for (int k = 0; k < dn.Rows.Count; k++)
                {
                    if (parentControl.Controls[i].Tag != null)
                    {
                        if (parentControl.Controls[i].Tag.ToString() == dn.Rows[k]["功能名称"].ToString())
                        {
                            Button btn = (Button)(parentControl.Controls[i]);
                            // Permissions are compared as the text "0"; the query's isnull makes a
                            // missing permission record read as 0 rather than NULL.
                            if (dn.Rows[k]["浏览"].ToString() == "0" && dn.Rows[k]["编辑"].ToString() == "0" && dn.Rows[k]["导出"].ToString() == "0" && dn.Rows[k]["打印"].ToString() == "0" && dn.Rows[k]["审核"].ToString() == "0")
                            {

                                btn.Enabled = false;


                            }
                            else
                            {
                                btn.Enabled = true;

                            }
                            // The inner loop stops at the first matching function, so duplicate
                            // names use the first row in 排列顺序.
                            break;
                        }
                    }
                }
            }

            dn.Dispose();
        }


        /// <summary>
        /// 调整菜单按钮权限
        /// </summary>
        /// <param name="level"></param>
        /// <param name="parentControl"></param>
        public static void SetUser1Private(string level, System.Windows.Forms.SplitterPanel parentControl)
        {
            // Same rule for a SplitterPanel, except that controls are matched by their Text rather
            // than their Tag.
            string sql = @"        SELECT a.[编号]       ,a.[功能名称]        ,isnull(b.[浏览],0) as 浏览      ,isnull(b.[编辑] ,0) as 编辑      ,isnull(b.[导出],0) as 导出      ,isnull(b.[打印],0) as 打印       ,isnull(b.[审核],0) as 审核      FROM  [系统_功能模块] a left join     (select * from [用户_使用权限] where 用户编号=@userName) b on a.[编号]=b.[功能编号] where a.[父编号]=" + level + @"  order by  a.排列顺序 ";
            DataTable dn = DbHelperSQL.ExecuteDataSet(sql, new SqlParameter("@userName", frmLogin.loginUserName)).Tables[0];


            for (int i = 0; i < parentControl.Controls.Count; i++)
            {
                for (int k = 0; k < dn.Rows.Count; k++)
                {
                    if (parentControl.Controls[i].Text == dn.Rows[k]["功能名称"].ToString())
                    {
                        Button btn = (Button)(parentControl.Controls[i]);
                        if (dn.Rows[k]["浏览"].ToString() == "0" && dn.Rows[k]["编辑"].ToString() == "0" && dn.Rows[k]["导出"].ToString() == "0" && dn.Rows[k]["打印"].ToString() == "0" && dn.Rows[k]["审核"].ToString() == "0")
                        {

                            btn.Enabled = false;


                        }
                        else
                        {

                            btn.Enabled = true;

                        }
                        break;
                    }
                }
            }

            dn.Dispose();
        }


    }




}
