-- =============================================================================
-- db/schema.sql — database schema of the ERP (WindowsFormsApplication1), T-SQL for
-- SQL Server. Derived from the SQL in src/**/*.cs: every table and view the jobs read
-- or write, with the columns the code names and the types their use implies.
-- The SQL Server stand-in (stubs/SqlServer) creates its database file from this file.
-- Subset used: CREATE TABLE (identity / primary key / null / default), CREATE VIEW
-- (SELECT, LEFT JOIN, derived tables with GROUP BY, isnull, cast), INSERT ... VALUES.
-- Each statement ends with a line holding only GO.
-- Seed rows: only what the start needs (end of file).
-- Not here: the U8 database RP_CG_SaleInfo reads (PO_Podetails, PO_Pomain, Inventory,
-- Vendor, Department, ua_user): its schema is stubs/SqlServer/u8-schema.sql (outside data).
-- =============================================================================

-- -----------------------------------------------------------------------------
-- 系统 / 权限 (frmLogin.cs, DbHelperSQL.cs)
-- -----------------------------------------------------------------------------
-- 系统_系统配置: frmLogin.button1_Click: 公司类别='1' and empty 公司成立时间 starts the 90-day trial
CREATE TABLE [系统_系统配置] (
    [编号] int identity(1,1) primary key,
    [公司名称] nvarchar(200) null,
    [公司类别] nvarchar(50) null,
    [公司成立时间] datetime null
)
GO

-- 系统_功能模块: 编号 is the module id a form carries in its Tag (getUserPrivateOther / getUserPrivateNoGuiZe / setOrderUserPrivateOther: a.[编号]=Form.Tag); fixed ids, so no identity
CREATE TABLE [系统_功能模块] (
    [编号] int not null primary key,
    [功能名称] nvarchar(100) null,
    [父编号] int null default (0),
    [排列顺序] int null default (0)
)
GO

-- 用户_使用权限: 用户编号 = 人事_员工信息.工号; 1 = allowed
CREATE TABLE [用户_使用权限] (
    [编号] int identity(1,1) primary key,
    [用户编号] nvarchar(50) null,
    [功能编号] int null,
    [浏览] int null default (0),
    [编辑] int null default (0),
    [导出] int null default (0),
    [打印] int null default (0),
    [审核] int null default (0)
)
GO

-- 系统_自定义单据编号: DbHelperSQL.getOrderCode (no job calls it: no rows seeded)
CREATE TABLE [系统_自定义单据编号] (
    [编号] int identity(1,1) primary key,
    [单据类型] nvarchar(50) null,
    [代号] nvarchar(50) null,
    [编派方式] nvarchar(50) null,
    [分格符号] nvarchar(50) null,
    [随机编号位数] int null
)
GO

-- 系统_基础类别: lookup lists keyed by 对应类别 (1 员工类别, 2 职务, 3/5/6/11..14 客户 lists, 26 供应商类型 via 自定义1); 单位 and 货品类型 of 生产_货品物料 point at 编号
CREATE TABLE [系统_基础类别] (
    [编号] int identity(1,1) primary key,
    [名称] nvarchar(100) null,
    [对应类别] int null,
    [是否默认] int null default (0),
    [自定义1] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO

-- 系统_部门机构: 机构类别='部门'; 是否行政部/是否生产部门 hold 是/否
CREATE TABLE [系统_部门机构] (
    [编号] int identity(1,1) primary key,
    [部门名称] nvarchar(100) null,
    [机构类别] nvarchar(50) null,
    [是否行政部] nvarchar(50) null,
    [是否生产部门] nvarchar(50) null,
    [加班费] float null,
    [备注] nvarchar(500) null
)
GO

-- 系统_仓库资料: 对应部门 = 系统_部门机构.编号
CREATE TABLE [系统_仓库资料] (
    [编号] int identity(1,1) primary key,
    [仓库编码] nvarchar(50) null,
    [仓库名称] nvarchar(100) null,
    [对应部门] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO


-- -----------------------------------------------------------------------------
-- 人事 / 考勤 (Hr/, frmLogin.cs)
-- -----------------------------------------------------------------------------
-- 人事_员工信息: login reads 开启状态 ('0' = closed), 是否在职 (是/否); 照片 holds the photo as a Base64 string (Hr_EmpSingle), not bytes; 部门 = 系统_部门机构.编号, 职务/员工类别 = 系统_基础类别.编号
CREATE TABLE [人事_员工信息] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [姓名] nvarchar(50) null,
    [密码] nvarchar(50) null,
    [开启状态] int null,
    [是否在职] nvarchar(50) null,
    [部门] nvarchar(50) null,
    [籍贯] nvarchar(100) null,
    [贯籍地址] nvarchar(200) null,
    [民族] nvarchar(50) null,
    [性别] nvarchar(50) null,
    [电话] nvarchar(50) null,
    [邮件] nvarchar(100) null,
    [出生日期] datetime null,
    [身份证] nvarchar(50) null,
    [证件有效期] datetime null,
    [现住址] nvarchar(200) null,
    [学历] nvarchar(50) null,
    [职称] nvarchar(50) null,
    [职务] nvarchar(50) null,
    [专长与技能证书] nvarchar(200) null,
    [用工形式] nvarchar(50) null,
    [签订方式] nvarchar(50) null,
    [合同开始时间] datetime null,
    [合同结束时间] datetime null,
    [员工类别] nvarchar(50) null,
    [政治面貌] nvarchar(50) null,
    [是否住宿] nvarchar(50) null,
    [当前月薪] float null,
    [保底金额] float null,
    [社保金额] float null,
    [住房公积金] float null,
    [个人日薪] float null default (0),
    [入职时间] datetime null,
    [离职时间] datetime null,
    [离职原因] nvarchar(200) null,
    [离职形式] nvarchar(50) null,
    [真实离职形式] nvarchar(50) null,
    [银行帐户] nvarchar(100) null,
    [银行名称] nvarchar(100) null,
    [照片] nvarchar(max) null,
    [生效日期] datetime null,
    [提成类型] nvarchar(50) null,
    [工卡标识] nvarchar(100) null,
    [验厂底薪] float null,
    [是否需验厂] nvarchar(50) null,
    [验厂入职] datetime null,
    [验厂是否在职] nvarchar(50) null,
    [验厂离职] datetime null,
    [帮工归属] nvarchar(100) null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null
)
GO

-- temp_hr: Hr_EmpSingle: free 工号 numbers offered to a new employee
CREATE TABLE [temp_hr] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null
)
GO

CREATE TABLE [人事_员工调薪] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [变更前月薪] float null,
    [变更后月薪] float null,
    [生效日期] datetime null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null
)
GO

CREATE TABLE [人事_员工附加] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [是否计算考勤] nvarchar(50) null,
    [是否计算早退] nvarchar(50) null,
    [是否计算迟到] nvarchar(50) null,
    [是否计算加班] nvarchar(50) null,
    [每小时加班费] float null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null
)
GO

-- 人事_考勤_班次信息: 是否默认 holds 是/否; -1 in a roster day means 休假
CREATE TABLE [人事_考勤_班次信息] (
    [编号] int identity(1,1) primary key,
    [名称] nvarchar(100) null,
    [是否默认] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO

-- 人事_考勤_员工班次: 覆盖范围 全厂/部门/群组/个人; 对应编号 = 部门编号, 群组编号 or 工号; each N号 holds a 人事_考勤_班次信息.编号 or -1
CREATE TABLE [人事_考勤_员工班次] (
    [编号] int identity(1,1) primary key,
    [对应编号] nvarchar(50) null,
    [覆盖范围] nvarchar(50) null,
    [年份] nvarchar(50) null,
    [月份] nvarchar(50) null,
    [1号] nvarchar(50) null,
    [2号] nvarchar(50) null,
    [3号] nvarchar(50) null,
    [4号] nvarchar(50) null,
    [5号] nvarchar(50) null,
    [6号] nvarchar(50) null,
    [7号] nvarchar(50) null,
    [8号] nvarchar(50) null,
    [9号] nvarchar(50) null,
    [10号] nvarchar(50) null,
    [11号] nvarchar(50) null,
    [12号] nvarchar(50) null,
    [13号] nvarchar(50) null,
    [14号] nvarchar(50) null,
    [15号] nvarchar(50) null,
    [16号] nvarchar(50) null,
    [17号] nvarchar(50) null,
    [18号] nvarchar(50) null,
    [19号] nvarchar(50) null,
    [20号] nvarchar(50) null,
    [21号] nvarchar(50) null,
    [22号] nvarchar(50) null,
    [23号] nvarchar(50) null,
    [24号] nvarchar(50) null,
    [25号] nvarchar(50) null,
    [26号] nvarchar(50) null,
    [27号] nvarchar(50) null,
    [28号] nvarchar(50) null,
    [29号] nvarchar(50) null,
    [30号] nvarchar(50) null,
    [31号] nvarchar(50) null
)
GO

-- 人事_考勤_节假日设定: a non-empty N号 marks a holiday (frmLogin.checkIfJJR)
CREATE TABLE [人事_考勤_节假日设定] (
    [编号] int identity(1,1) primary key,
    [年份] nvarchar(50) null,
    [月份] nvarchar(50) null,
    [1号] nvarchar(50) null,
    [2号] nvarchar(50) null,
    [3号] nvarchar(50) null,
    [4号] nvarchar(50) null,
    [5号] nvarchar(50) null,
    [6号] nvarchar(50) null,
    [7号] nvarchar(50) null,
    [8号] nvarchar(50) null,
    [9号] nvarchar(50) null,
    [10号] nvarchar(50) null,
    [11号] nvarchar(50) null,
    [12号] nvarchar(50) null,
    [13号] nvarchar(50) null,
    [14号] nvarchar(50) null,
    [15号] nvarchar(50) null,
    [16号] nvarchar(50) null,
    [17号] nvarchar(50) null,
    [18号] nvarchar(50) null,
    [19号] nvarchar(50) null,
    [20号] nvarchar(50) null,
    [21号] nvarchar(50) null,
    [22号] nvarchar(50) null,
    [23号] nvarchar(50) null,
    [24号] nvarchar(50) null,
    [25号] nvarchar(50) null,
    [26号] nvarchar(50) null,
    [27号] nvarchar(50) null,
    [28号] nvarchar(50) null,
    [29号] nvarchar(50) null,
    [30号] nvarchar(50) null,
    [31号] nvarchar(50) null
)
GO

CREATE TABLE [人事_考勤_请假出差] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [类型] nvarchar(50) null,
    [开始日期] datetime null,
    [结束日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null
)
GO

-- 人事_考勤_打卡记录: Hr_EmpSingle: max([打卡日期] + cast([打卡时间] as datetime))
CREATE TABLE [人事_考勤_打卡记录] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [打卡日期] datetime null,
    [打卡时间] nvarchar(50) null
)
GO


-- -----------------------------------------------------------------------------
-- 工资 / 计件 (Salary/, Common/frmSelectGSPC.cs, DbHelperSQL.getPCOrder, IFCheckLLGS)
-- -----------------------------------------------------------------------------
-- 人事_工资_初始设置: ifCanShenHe reads 审核允许 (是 = creator may not audit); RP_CG_SaleInfo reads 用友采集连接信息 (connection string of the U8 database)
CREATE TABLE [人事_工资_初始设置] (
    [编号] int identity(1,1) primary key,
    [审核允许] nvarchar(50) null,
    [用友采集连接信息] nvarchar(500) null
)
GO

-- 人事_工资_发放记录: checkIFSalary: a row for 年份/月份 means that month was paid
CREATE TABLE [人事_工资_发放记录] (
    [编号] int identity(1,1) primary key,
    [年份] nvarchar(50) null,
    [月份] nvarchar(50) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null
)
GO

CREATE TABLE [人事_工资_录入限制] (
    [编号] int identity(1,1) primary key,
    [部门] nvarchar(50) null,
    [领料限制有效排产] datetime null
)
GO

CREATE TABLE [人事_工资_群组主表] (
    [编号] int identity(1,1) primary key,
    [群组名称] nvarchar(100) null,
    [部门] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO

CREATE TABLE [人事_工资_群组子表] (
    [编号] int identity(1,1) primary key,
    [群组编号] nvarchar(50) null,
    [工号] nvarchar(50) null,
    [分值] float null
)
GO

-- 人事_工资_排产控制: 排产计划: 部门 = 系统_部门机构.编号, 入库仓位 = 系统_仓库资料.仓库编码, 来源编号 = 销售_订单子表.编号
CREATE TABLE [人事_工资_排产控制] (
    [编号] int identity(1,1) primary key,
    [排产计划单号] nvarchar(50) null,
    [主生产计划] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [数量] float null,
    [开工日期] datetime null,
    [完工日期] datetime null,
    [部门] nvarchar(50) null,
    [入库仓位] nvarchar(50) null,
    [供应方式] nvarchar(50) null,
    [销售订单] nvarchar(50) null,
    [销售订单备注] nvarchar(500) null,
    [来源编号] nvarchar(50) null,
    [初始状态] nvarchar(50) null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

CREATE TABLE [人事_工资_排产期初] (
    [编号] int identity(1,1) primary key,
    [货季] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [排产数量] float null
)
GO

-- 人事_工资_工数: piece-work records; 是否群组作业 个人/群组 (a 群组 row is shared out in 人事_工资_工数分摊)
CREATE TABLE [人事_工资_工数] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [是否群组作业] nvarchar(50) null,
    [工序编码] nvarchar(50) null,
    [排产单号] nvarchar(50) null,
    [数量] float null,
    [部门] nvarchar(50) null,
    [班组长] nvarchar(50) null,
    [质检员] nvarchar(50) null,
    [生产日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

-- 人事_工资_工数分摊: not named by the code: the base of View_人事_工资_工数分摊 (members of a 群组 工数 record, like 人事_工资_特批分摊)
CREATE TABLE [人事_工资_工数分摊] (
    [编号] int identity(1,1) primary key,
    [工数记录编号] int null,
    [工号] nvarchar(50) null,
    [工时] float null,
    [分值] float null
)
GO

CREATE TABLE [人事_工资_工数期初] (
    [编号] int identity(1,1) primary key,
    [货季] nvarchar(50) null,
    [工序编码] nvarchar(50) null,
    [期初工数] float null
)
GO

CREATE TABLE [人事_工资_特批] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [是否群组作业] nvarchar(50) null,
    [金额] decimal(18,4) null,
    [部门] nvarchar(50) null,
    [班组长] nvarchar(50) null,
    [质检员] nvarchar(50) null,
    [生产日期] datetime null,
    [车间审核人] nvarchar(50) null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

CREATE TABLE [人事_工资_特批分摊] (
    [编号] int identity(1,1) primary key,
    [特批记录编号] int null,
    [工号] nvarchar(50) null,
    [工时] float null,
    [分值] float null
)
GO

-- 人事_工资_领料对比: DbHelperSQL.IFCheckLLGS fills it per user (insert ... select)
CREATE TABLE [人事_工资_领料对比] (
    [编号] int identity(1,1) primary key,
    [排产单号] nvarchar(50) null,
    [排产数量] float null,
    [需求用量] float null,
    [子货编码] nvarchar(50) null,
    [子货名称] nvarchar(200) null,
    [工数] float null,
    [工数要求物料] float null,
    [领料数量] float null,
    [领料可产] float null,
    [创建人] nvarchar(50) null
)
GO

CREATE TABLE [人事_工资_工资统计] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [日期] datetime null,
    [应发工资] decimal(18,4) null,
    [缺勤扣款] decimal(18,4) null,
    [特批扣款] decimal(18,4) null,
    [迟到扣款] decimal(18,4) null,
    [早退扣款] decimal(18,4) null,
    [深夜伙食] decimal(18,4) null,
    [社保] decimal(18,4) null,
    [个税] decimal(18,4) null,
    [伙食] decimal(18,4) null,
    [借款] decimal(18,4) null,
    [实发工资] decimal(18,4) null
)
GO

CREATE TABLE [人事_工资_个税税率] (
    [编号] int identity(1,1) primary key,
    [最低值] decimal(18,4) null,
    [最高值] decimal(18,4) null,
    [税率] decimal(18,4) null,
    [速算扣除数] decimal(18,4) null
)
GO


-- -----------------------------------------------------------------------------
-- 验厂 (YC/)
-- -----------------------------------------------------------------------------
CREATE TABLE [验厂_初始设置] (
    [编号] int identity(1,1) primary key,
    [年份] nvarchar(50) null,
    [月份] nvarchar(50) null,
    [时薪] decimal(18,4) null,
    [提成系数] decimal(18,4) null,
    [提成系数2] decimal(18,4) null
)
GO

-- 验厂_工资表: amounts are float: YC_Info.2 writes C# doubles into them as quoted text
CREATE TABLE [验厂_工资表] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [姓名] nvarchar(50) null,
    [部门] nvarchar(50) null,
    [日期] datetime null,
    [时薪] float null,
    [应发合计] float null,
    [社保] float null,
    [个税] float null,
    [自费伙食] float null,
    [借款] float null,
    [其他扣款] float null default (0),
    [实发工资] float null,
    [出勤时数] float null,
    [出勤工资] float null,
    [休假时数] float null,
    [休假工资] float null,
    [普通加班] float null,
    [平时加班工资] float null,
    [周末加班工时] float null,
    [周末加班工资] float null,
    [法定假日加班时] float null,
    [法定加班工资] float null,
    [绩效奖金] float null,
    [额外奖金] float null
)
GO

CREATE TABLE [验厂_工数表] (
    [编号] int identity(1,1) primary key,
    [生产日期] datetime null,
    [工号] nvarchar(50) null,
    [产品] nvarchar(200) null,
    [工序编码] nvarchar(50) null,
    [工序名称] nvarchar(200) null,
    [数量] decimal(18,4) null,
    [单价] decimal(18,4) null,
    [小计] decimal(18,4) null,
    [挽回损失] decimal(18,4) null,
    [奖金] decimal(18,4) null
)
GO

-- 验厂_考核表: 年份/月份 are compared as text (YC_Info.cs)
CREATE TABLE [验厂_考核表] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [部门] nvarchar(50) null,
    [年份] nvarchar(50) null,
    [月份] nvarchar(50) null,
    [工作表现] float null,
    [工作能力] float null,
    [工作态度] float null,
    [总得分] float null
)
GO

CREATE TABLE [验厂_加班信息] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [加班日期] datetime null,
    [加班时数] decimal(18,4) null,
    [备注] nvarchar(500) null
)
GO

-- 验厂_考勤明细: punch times are text; YC_Info tests them with <>''
CREATE TABLE [验厂_考勤明细] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [日期] datetime null,
    [上班1] nvarchar(50) null,
    [下班1] nvarchar(50) null,
    [上班2] nvarchar(50) null,
    [下班2] nvarchar(50) null,
    [加班上班1] nvarchar(50) null,
    [加班下班1] nvarchar(50) null,
    [加班上班2] nvarchar(50) null,
    [加班下班2] nvarchar(50) null,
    [普通加班时] decimal(18,4) null,
    [节假日加班时] decimal(18,4) null,
    [法定假日加班时] decimal(18,4) null,
    [出勤时数] decimal(18,4) null,
    [备注] nvarchar(500) null
)
GO

-- 验厂_请假单_正式: 状态 全天/半天
CREATE TABLE [验厂_请假单_正式] (
    [编号] int identity(1,1) primary key,
    [工号] nvarchar(50) null,
    [日期] datetime null,
    [状态] nvarchar(50) null,
    [请假类别] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO


-- -----------------------------------------------------------------------------
-- 生产 / 货品 (Product/, frmLogin.cs, DbHelperSQL.cs)
-- -----------------------------------------------------------------------------
-- 生产_货品物料: 单位/货品类型 = 系统_基础类别.编号; 仓位 = 系统_仓库资料.仓库编码; 生产车间/倒冲部门 = 系统_部门机构.编号; 领料方式 '虚拟件' marks a phantom; 供应方式 入库倒冲/领用/虚拟件
CREATE TABLE [生产_货品物料] (
    [编号] int identity(1,1) primary key,
    [货品编码] nvarchar(50) null,
    [货品名称] nvarchar(200) null,
    [规格] nvarchar(200) null,
    [单位] nvarchar(50) null,
    [货品类型] nvarchar(50) null,
    [生产形式] nvarchar(50) null,
    [领料方式] nvarchar(50) null,
    [供应方式] nvarchar(50) null,
    [仓位] nvarchar(50) null,
    [生产车间] nvarchar(50) null,
    [倒冲部门] nvarchar(50) null,
    [是否采购] nvarchar(50) null,
    [是否销售] nvarchar(50) null,
    [是否委外] nvarchar(50) null,
    [是否自制] nvarchar(50) null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null
)
GO

-- 生产_货品关系: BOM; 数量/基础数量 is the use per parent (UpdateYongLiang divides them as doubles)
CREATE TABLE [生产_货品关系] (
    [编号] int identity(1,1) primary key,
    [父货品编码] nvarchar(50) null,
    [子货品编码] nvarchar(50) null,
    [数量] float null,
    [基础数量] float null default (1),
    [使用用量] float null,
    [顺序] int null default (0),
    [产品编码] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO

-- 生产_工序流程: 单价 is the 当前单价 of View_人事_工资_工数
CREATE TABLE [生产_工序流程] (
    [编号] int identity(1,1) primary key,
    [工序编码] nvarchar(50) null,
    [工序名称] nvarchar(200) null,
    [对应货品编码] nvarchar(50) null,
    [单价] decimal(18,4) null,
    [顺序] int null,
    [备注] nvarchar(500) null
)
GO

-- 生产_主生产计划: 是否虚拟 是/否
CREATE TABLE [生产_主生产计划] (
    [编号] int identity(1,1) primary key,
    [主生产计划单号] nvarchar(50) null,
    [是否虚拟] nvarchar(50) null,
    [单据日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

CREATE TABLE [生产_主计划子表] (
    [编号] int identity(1,1) primary key,
    [主生产计划单号] nvarchar(50) null,
    [销售订单] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [数量] float null,
    [备注] nvarchar(500) null
)
GO

-- 生产_物料需求计划: MRP lines of a 主生产计划; 自制 = quantity to make in house
CREATE TABLE [生产_物料需求计划] (
    [编号] int identity(1,1) primary key,
    [主生产计划] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [顺序] int null default (0),
    [需求数量] float null,
    [自制] float null default (0),
    [采购] float null default (0),
    [委外] float null default (0),
    [创建人] nvarchar(50) null,
    [创建日期] datetime null
)
GO

-- 生产_子料用量: child-material needs of a plan: 类型 排产 (计划单号 = 排产计划单号) or 委外 (计划单号 = 采购_订单主表.订单编号)
CREATE TABLE [生产_子料用量] (
    [编号] int identity(1,1) primary key,
    [货品编码] nvarchar(50) null,
    [货品名称] nvarchar(200) null,
    [数量] float null,
    [计划单号] nvarchar(50) null,
    [类型] nvarchar(50) null,
    [父货品编码] nvarchar(50) null,
    [仓位] nvarchar(50) null,
    [供应类型] nvarchar(50) null
)
GO

-- 生产_子料用量_临时: per-user staging copy (SC_PaiChanSingle)
CREATE TABLE [生产_子料用量_临时] (
    [编号] int identity(1,1) primary key,
    [货品编码] nvarchar(50) null,
    [货品名称] nvarchar(200) null,
    [数量] float null,
    [计划单号] nvarchar(50) null,
    [类型] nvarchar(50) null,
    [父货品编码] nvarchar(50) null,
    [仓位] nvarchar(50) null,
    [供应类型] nvarchar(50) null,
    [创建人] nvarchar(50) null
)
GO

-- temp_Bom: BOM import staging (frmLogin.InsertHP / InsertDataRelation, also named [KKK20Data_Base].[dbo].[temp_Bom])
CREATE TABLE [temp_Bom] (
    [编号] int identity(1,1) primary key,
    [母件名称] nvarchar(200) null,
    [母件规格] nvarchar(200) null,
    [子件编码] nvarchar(50) null,
    [子件名称] nvarchar(200) null,
    [子件规格] nvarchar(200) null,
    [子件计量单位] nvarchar(50) null,
    [子件属性] nvarchar(50) null,
    [基础数量] float null,
    [使用数量] float null
)
GO


-- -----------------------------------------------------------------------------
-- 库存 (Stock/, DbHelperSQL.cs)
-- -----------------------------------------------------------------------------
-- 库存_初始设置: IsSuoDing: 是否盘点='是' locks stock bills; no row = not locked
CREATE TABLE [库存_初始设置] (
    [编号] int identity(1,1) primary key,
    [是否盘点] nvarchar(50) null
)
GO

-- 库存_现存量: 仓库编号 = 系统_仓库资料.仓库编码
CREATE TABLE [库存_现存量] (
    [编号] int identity(1,1) primary key,
    [货品编码] nvarchar(50) null,
    [仓库编号] nvarchar(50) null,
    [数量] decimal(18,4) null default (0),
    [备注] nvarchar(500) null
)
GO

-- 库存_出入库子表: stock journal written when a bill is audited
CREATE TABLE [库存_出入库子表] (
    [编号] int identity(1,1) primary key,
    [出入库单号] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [数量] float null,
    [备注] nvarchar(500) null,
    [业务类型] nvarchar(50) null,
    [操作日期] datetime null,
    [出库还是入库] nvarchar(50) null,
    [操作人] nvarchar(50) null,
    [仓位] nvarchar(50) null
)
GO

-- 库存_领料主表: 领料类型 车间领料/委外领料; 申请部门 = 系统_部门机构.编号. No 货品编码/数量/计划单号/订单编号 here: getPCOrder joins it unqualified with 库存_领料子表
CREATE TABLE [库存_领料主表] (
    [编号] int identity(1,1) primary key,
    [领料单号] nvarchar(50) null,
    [领料类型] nvarchar(50) null,
    [申请部门] nvarchar(50) null,
    [领料人] nvarchar(50) null,
    [单据日期] datetime null,
    [处理状态] nvarchar(50) null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

-- 库存_领料子表: 计划单号 = 排产计划单号 (车间领料) or 采购订单编号 (委外领料); 仓位 = 仓库编码
CREATE TABLE [库存_领料子表] (
    [编号] int identity(1,1) primary key,
    [领料单号] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [数量] decimal(18,4) null,
    [计划单号] nvarchar(50) null,
    [仓位] nvarchar(50) null,
    [被替代物料] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO

-- 库存_车间退料主表: 退料类型 车间退料/委外退料
CREATE TABLE [库存_车间退料主表] (
    [编号] int identity(1,1) primary key,
    [退料单号] nvarchar(50) null,
    [退料类型] nvarchar(50) null,
    [申请部门] nvarchar(50) null,
    [退料人] nvarchar(50) null,
    [供应商] nvarchar(50) null,
    [单据日期] datetime null,
    [处理状态] nvarchar(50) null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

-- 库存_车间退料子表: 订单编号 = 库存_领料子表.编号 (车间退料) or the 委外 order number
CREATE TABLE [库存_车间退料子表] (
    [编号] int identity(1,1) primary key,
    [退料单号] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [数量] decimal(18,4) null,
    [订单编号] nvarchar(50) null,
    [仓位] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO

-- temp_临时库存不足: per-user list of short items shown when an audit fails; numbers are C# doubles written as quoted text
CREATE TABLE [temp_临时库存不足] (
    [编号] int identity(1,1) primary key,
    [货品编码] nvarchar(50) null,
    [仓位] nvarchar(50) null,
    [需求数量] float null,
    [当前仓现存量] float null,
    [全厂数量] float null,
    [创建人] nvarchar(50) null
)
GO

-- temp_临时_领料委外选择货品: per-user staging (SC_WWSonList)
CREATE TABLE [temp_临时_领料委外选择货品] (
    [编号] int identity(1,1) primary key,
    [货品编码] nvarchar(50) null,
    [数量] float null,
    [用户名] nvarchar(50) null
)
GO

-- 库存_到货主表: 采购到货; 供应商 = 采购_供应商档案.供应商编码
CREATE TABLE [库存_到货主表] (
    [编号] int identity(1,1) primary key,
    [到货单号] nvarchar(50) null,
    [供应商] nvarchar(50) null,
    [单据日期] datetime null,
    [到货日期] datetime null,
    [处理状态] nvarchar(50) null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

CREATE TABLE [库存_到货子表] (
    [编号] int identity(1,1) primary key,
    [到货单号] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [数量] decimal(18,4) null,
    [单价] decimal(18,4) null,
    [采购订单] nvarchar(50) null,
    [采购订单子编码] nvarchar(50) null,
    [仓位] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO

CREATE TABLE [库存_采购退货主表] (
    [编号] int identity(1,1) primary key,
    [退货单号] nvarchar(50) null,
    [供应商] nvarchar(50) null,
    [退货原因] nvarchar(500) null,
    [单据日期] datetime null,
    [退货日期] datetime null,
    [处理状态] nvarchar(50) null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

-- 库存_采购退货子表: 采购订单子编码 = 采购_订单子表.编号
CREATE TABLE [库存_采购退货子表] (
    [编号] int identity(1,1) primary key,
    [退货单号] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [数量] decimal(18,4) null,
    [采购订单] nvarchar(50) null,
    [采购订单子编码] nvarchar(50) null,
    [仓位] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO

CREATE TABLE [库存_调拨主表] (
    [编号] int identity(1,1) primary key,
    [调拨单号] nvarchar(50) null,
    [调出仓位] nvarchar(50) null,
    [调入仓位] nvarchar(50) null,
    [单据日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

CREATE TABLE [库存_调拨子表] (
    [编号] int identity(1,1) primary key,
    [调拨单号] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [数量] decimal(18,4) null,
    [主生产计划] nvarchar(50) null,
    [排产计划单号] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO

-- 库存_盘点主表: getOrderCode1(盘点单)
CREATE TABLE [库存_盘点主表] (
    [编号] int identity(1,1) primary key,
    [盘点单号] nvarchar(50) null,
    [单据日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

-- 库存_其他发货主表: getOrderCode1(其他出库单)
CREATE TABLE [库存_其他发货主表] (
    [编号] int identity(1,1) primary key,
    [其他发货单号] nvarchar(50) null,
    [单据日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

-- 库存_其他入库主表: getOrderCode1(其它入库单)
CREATE TABLE [库存_其他入库主表] (
    [编号] int identity(1,1) primary key,
    [入库单号] nvarchar(50) null,
    [单据日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

-- 辅料_领用主表: getOrderCode1(辅料领料单)
CREATE TABLE [辅料_领用主表] (
    [编号] int identity(1,1) primary key,
    [单号] nvarchar(50) null,
    [单据日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

-- 辅料_归还主表: getOrderCode1(辅料归还单)
CREATE TABLE [辅料_归还主表] (
    [编号] int identity(1,1) primary key,
    [单号] nvarchar(50) null,
    [单据日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

-- 辅料_报损主表: getOrderCode1(辅料报损单)
CREATE TABLE [辅料_报损主表] (
    [编号] int identity(1,1) primary key,
    [单号] nvarchar(50) null,
    [单据日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO


-- -----------------------------------------------------------------------------
-- 销售 (Sale/)
-- -----------------------------------------------------------------------------
-- 销售_客户档案: 国家编码/行业/地区/客户级别/付款方式/结算方式/结算币种 = 系统_基础类别.编号; 业务员工号 = 工号
CREATE TABLE [销售_客户档案] (
    [编号] int identity(1,1) primary key,
    [客户编码] nvarchar(50) null,
    [名称] nvarchar(200) null,
    [简称] nvarchar(100) null,
    [客户类别] nvarchar(50) null,
    [是否国外] nvarchar(50) null,
    [国家编码] nvarchar(50) null,
    [行业] nvarchar(50) null,
    [地区] nvarchar(50) null,
    [地址] nvarchar(200) null,
    [邮政编码] nvarchar(50) null,
    [企业法人] nvarchar(50) null,
    [联系人] nvarchar(50) null,
    [电话] nvarchar(50) null,
    [手机] nvarchar(50) null,
    [传真] nvarchar(50) null,
    [邮件] nvarchar(100) null,
    [网站] nvarchar(100) null,
    [送货地址] nvarchar(200) null,
    [客户级别] nvarchar(50) null,
    [付款方式] nvarchar(50) null,
    [结算方式] nvarchar(50) null,
    [结算币种] nvarchar(50) null,
    [税率] float null,
    [业务员工号] nvarchar(50) null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

CREATE TABLE [销售_客户存货] (
    [编号] int identity(1,1) primary key,
    [客户编码] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [客户货品编码] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO

-- 销售_货品价目: prices are money: SA_PriceSingle saves an empty box as '', which SQL Server takes for money (0) but not for decimal
CREATE TABLE [销售_货品价目] (
    [编号] int identity(1,1) primary key,
    [存货编码] nvarchar(50) null,
    [参考进价] money null,
    [最低售价] money null,
    [最低售价备注] nvarchar(200) null,
    [最高售价] money null,
    [最高售价备注] nvarchar(200) null,
    [预设售价1] money null,
    [预设售价1备注] nvarchar(200) null,
    [预设售价2] money null,
    [预设售价2备注] nvarchar(200) null,
    [预设售价3] money null,
    [预设售价3备注] nvarchar(200) null,
    [预设售价4] money null,
    [预设售价4备注] nvarchar(200) null,
    [预设售价5] money null,
    [预设售价5备注] nvarchar(200) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null
)
GO

-- 销售_订单主表: 订单号 yyMMdd+3 digits (getOrderCode1 销售订单). No 启动状态 here: SC_PaiChanAllSingle2 names it unqualified
CREATE TABLE [销售_订单主表] (
    [编号] int identity(1,1) primary key,
    [订单号] nvarchar(50) null,
    [客户编号] nvarchar(50) null,
    [单据日期] datetime null,
    [交货日期] datetime null,
    [批次号] nvarchar(50) null,
    [炳文订单号] nvarchar(50) null,
    [业务员] nvarchar(50) null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

-- 销售_订单子表: 销售单号 = 销售_订单主表.订单号; 启动状态 启动/…
CREATE TABLE [销售_订单子表] (
    [编号] int identity(1,1) primary key,
    [销售单号] nvarchar(50) null,
    [存货编码] nvarchar(50) null,
    [客户存货编码] nvarchar(50) null,
    [订货数量] int null,
    [单价] decimal(18,4) null,
    [交货日期] datetime null,
    [启动状态] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO

CREATE TABLE [销售_发货主表] (
    [编号] int identity(1,1) primary key,
    [发货单号] nvarchar(50) null,
    [客户编号] nvarchar(50) null,
    [单据日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

CREATE TABLE [销售_发货子单] (
    [编号] int identity(1,1) primary key,
    [发货单号] nvarchar(50) null,
    [销售单号] nvarchar(50) null,
    [存货编码] nvarchar(50) null,
    [发货数量] int null,
    [备注] nvarchar(500) null
)
GO

CREATE TABLE [销售_退货主表] (
    [编号] int identity(1,1) primary key,
    [退货单号] nvarchar(50) null,
    [客户编号] nvarchar(50) null,
    [退货原因] nvarchar(500) null,
    [单据日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

-- 销售_退货子单: the code names it 子单 (not 子表); 退货数量 is int: SA_BackSingle reads it back with Convert.ToInt32
CREATE TABLE [销售_退货子单] (
    [编号] int identity(1,1) primary key,
    [退货单号] nvarchar(50) null,
    [存货编码] nvarchar(50) null,
    [客户存货编码] nvarchar(50) null,
    [退货数量] int null,
    [销售单号] nvarchar(50) null,
    [出货单号] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO


-- -----------------------------------------------------------------------------
-- 采购 (Buy/, Product/SC_WWToOrder.cs, Common/frmSuppliersInfo.cs)
-- -----------------------------------------------------------------------------
-- 采购_供应商档案: 供应商类型 = 系统_基础类别.自定义1 where 对应类别=26
CREATE TABLE [采购_供应商档案] (
    [编号] int identity(1,1) primary key,
    [供应商编码] nvarchar(50) null,
    [供应商名称] nvarchar(200) null,
    [供应商类型] nvarchar(50) null,
    [联系人] nvarchar(50) null,
    [电话] nvarchar(50) null,
    [地址] nvarchar(200) null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

CREATE TABLE [采购_请购单主表] (
    [编号] int identity(1,1) primary key,
    [请购单号] nvarchar(50) null,
    [主生产计划单号] nvarchar(50) null,
    [单据日期] datetime null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

CREATE TABLE [采购_请购单子表] (
    [编号] int identity(1,1) primary key,
    [请购单号] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [请购数量] float null,
    [计划到货日期] datetime null,
    [截止到货日期] datetime null,
    [备注] nvarchar(500) null
)
GO

-- 采购_订单主表: 订单类型 委外 for outsourcing orders (SC_WWToOrder)
CREATE TABLE [采购_订单主表] (
    [编号] int identity(1,1) primary key,
    [订单编号] nvarchar(50) null,
    [订单类型] nvarchar(50) null,
    [供应商编码] nvarchar(50) null,
    [单据日期] datetime null,
    [币种] nvarchar(50) null,
    [汇率] float null,
    [运费] float null,
    [是否含税] nvarchar(50) null,
    [税率] float null,
    [货运方式] nvarchar(50) null,
    [到货地址] nvarchar(200) null,
    [付款方式] nvarchar(50) null,
    [来源类别] nvarchar(50) null,
    [采购员] nvarchar(50) null,
    [主生产计划] nvarchar(50) null,
    [备注] nvarchar(500) null,
    [创建人] nvarchar(50) null,
    [创建日期] datetime null,
    [修改人] nvarchar(50) null,
    [修改日期] datetime null,
    [审核人] nvarchar(50) null,
    [审核日期] datetime null,
    [审核状态] int null default (0),
    [最后修改日期] datetime null
)
GO

-- 采购_订单子表: numbers are float: the code inserts '' (备损) and grid text as quoted literals
CREATE TABLE [采购_订单子表] (
    [编号] int identity(1,1) primary key,
    [订单编号] nvarchar(50) null,
    [货品编码] nvarchar(50) null,
    [采购数量] float null,
    [单价] float null,
    [损耗率] float null,
    [备损] float null,
    [计划到货日期] datetime null,
    [截止交货期] datetime null,
    [请购编号] nvarchar(50) null,
    [启动状态] nvarchar(50) null,
    [备注] nvarchar(500) null
)
GO

-- 采购_关系_请购采购: 采购编号 = 采购_订单子表.编号, 请购编号 = 采购_请购单子表.编号
CREATE TABLE [采购_关系_请购采购] (
    [编号] int identity(1,1) primary key,
    [采购编号] nvarchar(50) null,
    [请购编号] nvarchar(50) null
)
GO


-- -----------------------------------------------------------------------------
-- Views (each View_ the code selects from)
-- -----------------------------------------------------------------------------
-- View_库存_领料子表: issue lines with their bill header (领料类型, 审核状态); read by frmSelectGSPC, SC_PaiChanSingle, SC_WWSonList(2)
CREATE VIEW [View_库存_领料子表] AS
SELECT a.[编号], a.[领料单号], a.[货品编码], a.[数量], a.[计划单号], a.[仓位], a.[被替代物料], a.[备注],
       b.[领料类型], b.[审核状态], b.[申请部门], b.[领料人], b.[单据日期], b.[创建日期]
  FROM [库存_领料子表] a
  LEFT JOIN [库存_领料主表] b ON a.[领料单号] = b.[领料单号]
GO

-- View_工资_排产控制: schedules; getPCOrder / frmSelectGSPC sum 数量 per 货品编码
CREATE VIEW [View_工资_排产控制] AS
SELECT a.[编号], a.[排产计划单号], a.[主生产计划], a.[货品编码], p.[货品名称], a.[数量], a.[部门],
       a.[开工日期], a.[完工日期], a.[审核状态], a.[创建日期]
  FROM [人事_工资_排产控制] a
  LEFT JOIN [生产_货品物料] p ON a.[货品编码] = p.[货品编码]
GO

-- View_人事_工资_工数: piece-work records with the process price (YC_Info.2: A.[数量] * A.[当前单价])
CREATE VIEW [View_人事_工资_工数] AS
SELECT a.[编号], a.[工号], a.[是否群组作业], a.[工序编码], b.[工序名称], b.[对应货品编码], a.[排产单号],
       a.[数量], isnull(b.[单价], 0) AS [当前单价], a.[部门], a.[生产日期], a.[创建日期], a.[审核状态], a.[备注]
  FROM [人事_工资_工数] a
  LEFT JOIN [生产_工序流程] b ON a.[工序编码] = b.[工序编码]
GO

-- View_人事_工资_工数分摊: members' shares of 群组 piece-work records (YC_Info.2: sum(工时 * 分值) by 工号, 工数记录编号)
CREATE VIEW [View_人事_工资_工数分摊] AS
SELECT a.[编号], a.[工数记录编号], a.[工号], a.[工时], a.[分值], b.[生产日期], b.[审核状态]
  FROM [人事_工资_工数分摊] a
  LEFT JOIN [人事_工资_工数] b ON a.[工数记录编号] = b.[编号]
GO

-- View_生产_货品信息: items with names and stock figures; 单位/货品类型名称/入库仓位/生产车间/倒冲部门 are names (SC_PaiChanSingle looks the workshop up by 部门名称)
CREATE VIEW [View_生产_货品信息] AS
SELECT a.[编号], a.[货品编码], a.[货品名称], a.[规格],
       u.[名称] AS [单位],
       a.[货品类型] AS [货品类型编码], t.[名称] AS [货品类型名称], t.[名称] AS [货品类型],
       a.[生产形式], a.[领料方式], a.[备注], a.[是否采购], a.[是否销售], a.[是否委外], a.[是否自制], a.[供应方式],
       a.[仓位] AS [仓位编码], w.[仓库名称] AS [入库仓位],
       d2.[部门名称] AS [倒冲部门], d1.[部门名称] AS [生产车间],
       cast(isnull(x.[数量], 0) AS float) AS [现存量],
       cast(isnull(p.[数量], 0) AS float) AS [采购总数],
       cast(isnull(r.[数量], 0) AS float) AS [退货总数],
       cast(isnull(g.[数量], 0) AS float) AS [到货总数],
       cast(isnull(p.[数量], 0) AS float) - cast(isnull(g.[数量], 0) AS float) + cast(isnull(r.[数量], 0) AS float) AS [采购未回],
       cast(isnull(n.[数量], 0) AS float) AS [需领数量],
       cast(isnull(l.[数量], 0) AS float) AS [已领数量],
       cast(isnull(x.[数量], 0) AS float) - cast(isnull(n.[数量], 0) AS float) + cast(isnull(l.[数量], 0) AS float) AS [可用库存]
  FROM [生产_货品物料] a
  LEFT JOIN [系统_基础类别] u ON a.[单位] = u.[编号]
  LEFT JOIN [系统_基础类别] t ON a.[货品类型] = t.[编号]
  LEFT JOIN [系统_仓库资料] w ON a.[仓位] = w.[仓库编码]
  LEFT JOIN [系统_部门机构] d1 ON a.[生产车间] = d1.[编号]
  LEFT JOIN [系统_部门机构] d2 ON a.[倒冲部门] = d2.[编号]
  LEFT JOIN (SELECT [货品编码], sum([数量]) AS [数量] FROM [库存_现存量] GROUP BY [货品编码]) x ON a.[货品编码] = x.[货品编码]
  LEFT JOIN (SELECT [货品编码], sum([采购数量]) AS [数量] FROM [采购_订单子表] GROUP BY [货品编码]) p ON a.[货品编码] = p.[货品编码]
  LEFT JOIN (SELECT [货品编码], sum([数量]) AS [数量] FROM [库存_采购退货子表] GROUP BY [货品编码]) r ON a.[货品编码] = r.[货品编码]
  LEFT JOIN (SELECT [货品编码], sum([数量]) AS [数量] FROM [库存_到货子表] GROUP BY [货品编码]) g ON a.[货品编码] = g.[货品编码]
  LEFT JOIN (SELECT [货品编码], sum([数量]) AS [数量] FROM [生产_子料用量] GROUP BY [货品编码]) n ON a.[货品编码] = n.[货品编码]
  LEFT JOIN (SELECT s.[货品编码], sum(s.[数量]) AS [数量] FROM [库存_领料子表] s
               LEFT JOIN [库存_领料主表] h ON s.[领料单号] = h.[领料单号]
              WHERE h.[审核状态] = 1 GROUP BY s.[货品编码]) l ON a.[货品编码] = l.[货品编码]
GO


-- -----------------------------------------------------------------------------
-- Seed rows
-- -----------------------------------------------------------------------------
-- one row; 公司成立时间 stays NULL: the first login sets it (trial account, frmLogin)
INSERT INTO [系统_系统配置] ([公司名称], [公司类别]) VALUES (N'演示公司', N'1')
GO

-- the administrator; login admin / admin
INSERT INTO [人事_员工信息] ([工号], [姓名], [密码], [开启状态], [是否在职]) VALUES (N'admin', N'管理员', N'admin', 1, N'是')
GO

-- the one settings row: 审核允许 empty (the creator may audit); 用友采集连接信息 names the U8
-- database (catalog UFDATA_001_2015, stubs/SqlServer/u8-schema.sql) on this machine
INSERT INTO [人事_工资_初始设置] ([用友采集连接信息]) VALUES (N'Data Source=127.0.0.1;Initial Catalog=UFDATA_001_2015;User ID=sa;Password=sa')
GO

-- Module rows the permission helpers look up by Form.Tag (dn.Rows[0] throws when the
-- row is missing), and the admin rights on them. The forms that call the helpers must
-- carry these ids in Tag.
-- 21: SA_Back (Tag "21" in SA_Back.Designer.cs; SA_BackSingle.setOrderUserPrivateOther reads Owner.Tag)
INSERT INTO [系统_功能模块] ([编号], [功能名称], [父编号], [排列顺序]) VALUES (21, N'销售退货', 2, 21)
GO

-- 84: ST_Pick (Tag "84" in ST_Pick.Designer.cs, as on its picker ST_PickSelect; getUserPrivateOther reads this.Tag)
INSERT INTO [系统_功能模块] ([编号], [功能名称], [父编号], [排列顺序]) VALUES (84, N'车间领料', 3, 84)
GO

-- 61: ST_Arrival (Tag "61" in ST_Arrival.Designer.cs; ST_ArrivalBackSingle.setOrderUserPrivateOther reads Owner.Tag)
INSERT INTO [系统_功能模块] ([编号], [功能名称], [父编号], [排列顺序]) VALUES (61, N'采购到货', 3, 61)
GO

INSERT INTO [用户_使用权限] ([用户编号], [功能编号], [浏览], [编辑], [导出], [打印], [审核]) VALUES (N'admin', 21, 1, 1, 1, 1, 1)
GO

INSERT INTO [用户_使用权限] ([用户编号], [功能编号], [浏览], [编辑], [导出], [打印], [审核]) VALUES (N'admin', 84, 1, 1, 1, 1, 1)
GO

INSERT INTO [用户_使用权限] ([用户编号], [功能编号], [浏览], [编辑], [导出], [打印], [审核]) VALUES (N'admin', 61, 1, 1, 1, 1, 1)
GO
