-- =============================================================================
-- stubs/SqlServer/u8-schema.sql — outside data: the part of the company's U8 (用友) database
-- that RP_CG_SaleInfo (采购订单查询) reads, T-SQL like db/schema.sql. U8 can't be had here;
-- the SQL Server stand-in serves this file as a second database (catalog UFDATA_001_2015, named
-- by 人事_工资_初始设置.用友采集连接信息 in db/schema.sql). Only the tables and columns the
-- report reads; no rows.
-- =============================================================================

-- PO_Pomain: purchase order headers
CREATE TABLE [PO_Pomain] (
    [POID] int not null primary key,
    [cPOID] nvarchar(30) null,
    [cVenCode] nvarchar(20) null,
    [cDepCode] nvarchar(12) null,
    [cPersonCode] nvarchar(20) null,
    [cMaker] nvarchar(20) null
)
GO

-- PO_Podetails: purchase order lines (POID = PO_Pomain.POID)
CREATE TABLE [PO_Podetails] (
    [POID] int null,
    [cInvCode] nvarchar(60) null,
    [iQuantity] decimal(20,6) null,
    [iArrQTY] decimal(20,6) null,
    [dArriveDate] datetime null
)
GO

-- Inventory: items
CREATE TABLE [Inventory] (
    [cInvCode] nvarchar(60) not null primary key,
    [cInvName] nvarchar(255) null,
    [cInvStd] nvarchar(255) null
)
GO

-- Vendor: suppliers
CREATE TABLE [Vendor] (
    [cVenCode] nvarchar(20) not null primary key,
    [cVenName] nvarchar(98) null
)
GO

-- Department: departments
CREATE TABLE [Department] (
    [cDepCode] nvarchar(12) not null primary key,
    [cDepName] nvarchar(255) null
)
GO

-- ua_user: users (buyers)
CREATE TABLE [ua_user] (
    [cUser_Id] nvarchar(20) not null primary key,
    [cUser_Name] nvarchar(40) null
)
GO
