-- Sample data for the SQL Server stand-in: the system database DYNAMICS with one company, BNKDEMO, and that
-- company's GP tables, the AppVersion parameter of installed server components, and, as plain rows in tables
-- named like the procedures, the results of the procedures the main window calls when it opens and shows a month.
-- Load: mono SqlServerStandIn.exe <port> <data folder> sample-company.sql  (each USE line picks the database;
-- the tables are dropped and made again at every load).

use [DYNAMICS]
GO
drop table if exists SY01500;
create table SY01500 (CMPANYID smallint, CMPNYNAM char(65), INTERID char(5));
insert into SY01500 values (1, 'Bank Demo Company', 'BNKDEMO');

drop table if exists SY03500;
create table SY03500 (SITENAME char(81), REGNKEYS_1 char(11), REGNKEYS_2 char(11), REGNKEYS_3 char(11), REGNKEYS_4 char(11), REGNKEYS_5 char(11), DEX_ROW_ID integer primary key);
insert into SY03500 values ('BNKDEMO', '', '', '', '', '', 1);
GO

use [BNKDEMO]
GO
drop table if exists CM00100;
create table CM00100 (CHEKBKID char(15), DSCRIPTN char(31), BANKID char(15), CURNCYID char(15), ACTINDX int, BNKACTNM char(35),
    NXTCHNUM char(21), Next_Deposit_Number char(21), INACTIVE tinyint, CMUSRDF1 char(21), CMUSRDF2 char(21),
    Last_Reconciled_Date datetime, Last_Reconciled_Balance money, CURRBLNC money, CMPANYID smallint);
insert into CM00100 values ('OPERATING', 'Operating Account', 'FIRSTBANK', 'Z-US$', 1, '4410021873', '10234', 'DEP-0323', 0, '', '', '2024-02-29', 48215.40, 60365.15, 1);
insert into CM00100 values ('PAYROLL', 'Payroll Account', 'FIRSTBANK', 'Z-US$', 2, '4410021881', '5012', 'DEP-0102', 0, '', '', '2024-02-29', 9850.00, 4200.00, 1);

drop table if exists CM20200;
create table CM20200 (CMRECNUM numeric(19,5), CHEKBKID char(15), CMTRXNUM char(21), CMTRXTYPE smallint, TRXDATE datetime, GLPOSTDT datetime,
    TRXAMNT money, PAIDTORCVDFROM char(65), DSCRIPTN char(31), RECOND tinyint, CLRDAMT money, CLEAREDATE datetime,
    VOIDED tinyint, VOIDDATE datetime, USERDEF1 char(21), USERDEF2 char(21));
insert into CM20200 values (101, 'OPERATING', 'DEP-0304', 1, '2024-03-04', '2024-03-04', 12500.00, 'Customer receipts', 'Deposit', 0, 0, '1900-01-01', 0, '1900-01-01', '', '');
insert into CM20200 values (102, 'OPERATING', '10231', 3, '2024-03-06', '2024-03-06', 2450.00, 'Northwind Supplies', 'Office supplies', 0, 0, '1900-01-01', 0, '1900-01-01', '', '');
insert into CM20200 values (103, 'OPERATING', '10232', 3, '2024-03-12', '2024-03-12', 780.25, 'City Utilities', 'Electricity March', 0, 0, '1900-01-01', 0, '1900-01-01', '', '');
insert into CM20200 values (104, 'OPERATING', '10233', 3, '2024-03-20', '2024-03-20', 1320.00, 'Contoso Office Rentals', 'Rent April', 0, 0, '1900-01-01', 0, '1900-01-01', '', '');
insert into CM20200 values (105, 'OPERATING', 'DEP-0322', 1, '2024-03-22', '2024-03-22', 4200.00, 'Customer receipts', 'Deposit', 0, 0, '1900-01-01', 0, '1900-01-01', '', '');
insert into CM20200 values (106, 'PAYROLL', '5011', 3, '2024-03-15', '2024-03-15', 5650.00, 'Payroll March', 'Payroll', 0, 0, '1900-01-01', 0, '1900-01-01', '', '');

drop table if exists GL00100;
create table GL00100 (ACTINDX int, ACTNUMBR_1 char(9), ACTNUMBR_2 char(9), ACTNUMBR_3 char(9), ACTDESCR char(51));
insert into GL00100 values (1, '000', '1100', '00', 'Cash - Operating Account');
insert into GL00100 values (2, '000', '1110', '00', 'Cash - Payroll Account');
insert into GL00100 values (3, '000', '6150', '00', 'Bank Charges');
insert into GL00100 values (4, '000', '2100', '00', 'Accounts Payable');

drop table if exists GL00105;
create table GL00105 (ACTINDX int, ACTNUMBR_1 char(9), ACTNUMBR_2 char(9), ACTNUMBR_3 char(9), ACTNUMST char(129));
insert into GL00105 values (1, '000', '1100', '00', '000-1100-00');
insert into GL00105 values (2, '000', '1110', '00', '000-1110-00');
insert into GL00105 values (3, '000', '6150', '00', '000-6150-00');
insert into GL00105 values (4, '000', '2100', '00', '000-2100-00');

drop table if exists MC40000;
create table MC40000 (FUNLCURR char(15), FUNCRIDX smallint);
insert into MC40000 values ('Z-US$', 1007);

drop table if exists PM00200;
create table PM00200 (VENDORID char(15), VENDNAME char(65));
insert into PM00200 values ('NORTHWIND', 'Northwind Supplies');
insert into PM00200 values ('CITYUTIL', 'City Utilities');
insert into PM00200 values ('CONTOSO', 'Contoso Office Rentals');

-- The company's server components are installed: the version check reads this row.
drop table if exists APPLICATIONPARAMETERS;
create table APPLICATIONPARAMETERS (APPPARAMSHORTNAME varchar(66), APPPARAMVALUE varchar(255));
insert into APPLICATIONPARAMETERS values ('AppVersion', '1.0.0.0');

-- Procedure results the main window reads when it opens.
drop table if exists BANK_REC_GET_USER_CHECKBOOKID;
create table BANK_REC_GET_USER_CHECKBOOKID (CHECKBOOKID char(15));
insert into BANK_REC_GET_USER_CHECKBOOKID values ('OPERATING');

drop table if exists BANK_REC_POPULATE_CHECKBOOK_SP;
create table BANK_REC_POPULATE_CHECKBOOK_SP (CHEKBKID char(15), DSCRIPTN char(31), BANKID char(15), CURNCYID char(15), ACTINDX int,
    BNKACTNM char(35), INACTIVE tinyint, CMUSRDF1 char(21), CMUSRDF2 char(21), Last_Reconciled_Date datetime,
    Last_Reconciled_Balance money, CURRBLNC money, CMPANYID smallint, LastClearedDate datetime);
insert into BANK_REC_POPULATE_CHECKBOOK_SP values ('OPERATING', 'Operating Account', 'FIRSTBANK', 'Z-US$', 1, '4410021873', 0, '', '', '2024-02-29', 48215.40, 60365.15, 1, '2024-02-29');
insert into BANK_REC_POPULATE_CHECKBOOK_SP values ('PAYROLL', 'Payroll Account', 'FIRSTBANK', 'Z-US$', 2, '4410021881', 0, '', '', '2024-02-29', 9850.00, 4200.00, 1, '2024-02-29');

drop table if exists BANK_REC_POPULATE_MARK_DROPDOWN_SP;
create table BANK_REC_POPULATE_MARK_DROPDOWN_SP (ValueText varchar(10), DisplayText varchar(30));
insert into BANK_REC_POPULATE_MARK_DROPDOWN_SP values ('0', 'All');
insert into BANK_REC_POPULATE_MARK_DROPDOWN_SP values ('1', 'Marked');
insert into BANK_REC_POPULATE_MARK_DROPDOWN_SP values ('2', 'Unmarked');

drop table if exists BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP;
create table BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP (ValueText varchar(2), DisplayText varchar(30));
insert into BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP values ('A', 'All');
insert into BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP values ('C', 'Checks');
insert into BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP values ('D', 'Deposits');

drop table if exists BANK_REC_GET_OPEN_BANK_REC_DATE;
create table BANK_REC_GET_OPEN_BANK_REC_DATE (BANKRECDATE datetime, WITHINRANGE varchar(1));
insert into BANK_REC_GET_OPEN_BANK_REC_DATE values ('2024-03-31', 'Y');

drop table if exists BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED;
create table BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED (CLOSED varchar(1));
insert into BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED values ('N');

drop table if exists BANK_REC_GET_LAST_BANK_REC_DATE;
create table BANK_REC_GET_LAST_BANK_REC_DATE (LASTBANKRECDATE datetime);
insert into BANK_REC_GET_LAST_BANK_REC_DATE values ('2024-02-29');

-- March 2024 of the operating account: bank statement lines beside the checkbook's transactions.
drop table if exists BANK_REC_CHECKS_DEPOSIT_BROWSE_SP;
create table BANK_REC_CHECKS_DEPOSIT_BROWSE_SP (CHECK_NUMBER varchar(50), CHECK_CLEARED_DATE datetime, CHECK_CLEARED_AMOUNT money,
    TRXAMNT money, ID_KEY int, CMTrxNum varchar(21), BATCH varchar(15), TRXDATE datetime, SECTION varchar(5), DIFF money,
    DOCABREV varchar(5), CLRDAMT money, CM_SECTION varchar(5), DOCNO_SORTER varchar(50), SECTION_SORTER varchar(5),
    BANK_CODE varchar(10), NOTRX varchar(1), CM_SORTER varchar(50), CHECK_NUMBER_USER_INPUT varchar(64), CHECKTYPE varchar(5), ARGB int);
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values ('DEP-0304', '2024-03-05', 12500.00, 12500.00, 1, 'DEP-0304', 'CMDEP', '2024-03-04', 'DEP', 0, 'DEP', 0, 'DEP', 'DEP-0304', 'DEP', '301', 'N', 'DEP-0304', '', 'DEP', 0);
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values ('10231', '2024-03-08', 2450.00, 2450.00, 2, '10231', 'CMCHK', '2024-03-06', 'CHK', 0, 'CHK', 0, 'CHK', '10231', 'CHK', '475', 'N', '10231', '', 'CHK', 0);
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values ('10232', '2024-03-14', 780.52, 780.25, 3, '10232', 'CMCHK', '2024-03-12', 'CHK', 0.27, 'CHK', 0, 'CHK', '10232', 'CHK', '475', 'N', '10232', '', 'CHK', 0);
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values (NULL, NULL, NULL, 1320.00, NULL, '10233', 'CMCHK', '2024-03-20', NULL, NULL, 'CHK', 0, 'CHK', '10233', 'CHK', NULL, 'N', '10233', '', 'CHK', 0);
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values ('DEP-0322', '2024-03-25', 4200.00, 4200.00, 4, 'DEP-0322', 'CMDEP', '2024-03-22', 'DEP', 0, 'DEP', 0, 'DEP', 'DEP-0322', 'DEP', '301', 'N', 'DEP-0322', '', 'DEP', 0);
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values ('SVC FEE', '2024-03-29', 35.00, NULL, 5, NULL, NULL, NULL, 'WDL', NULL, NULL, NULL, NULL, 'SVC FEE', 'WDL', '698', 'Y', NULL, '', 'WDL', 1);

-- Results the U, D and N buttons and the bank transaction details window (the grid's .... button) read.
drop table if exists BANK_REC_FUNLCURR_IDENTIFY_SP;
create table BANK_REC_FUNLCURR_IDENTIFY_SP (ISFUNLCURR varchar(1));
insert into BANK_REC_FUNLCURR_IDENTIFY_SP values ('0');
drop table if exists FN_GETACCOUNTINDEX;
create table FN_GETACCOUNTINDEX (ACTNUMST varchar(30), ACTINDX int);
insert into FN_GETACCOUNTINDEX values ('000-1100-00', 1), ('000-1110-00', 2), ('000-6150-00', 3), ('000-2100-00', 4);
drop table if exists FN_GETACCOUNTNUMBER;
create table FN_GETACCOUNTNUMBER (ACTINDX int, ACTNUMST varchar(30));
insert into FN_GETACCOUNTNUMBER values (1, '000-1100-00'), (2, '000-1110-00'), (3, '000-6150-00'), (4, '000-2100-00');
drop table if exists FN_GETACCOUNTNAME;
create table FN_GETACCOUNTNAME (ACTINDX int, ACTDESCR varchar(50));
insert into FN_GETACCOUNTNAME values (1, 'Cash - Operating Account'), (2, 'Cash - Payroll Account'), (3, 'Bank Charges'), (4, 'Accounts Payable');
drop table if exists BANK_REC_GET_TAPE_DETAILS;
create table BANK_REC_GET_TAPE_DETAILS (BANK varchar(15), CHECK_CLEARED_DATE datetime, BANK_CODE varchar(10),
    TRANSACTION_DESCRIPTION varchar(100), CHECK_CLEARED_AMOUNT numeric(19,5), CHECK_NUMBER varchar(20),
    CHECK_NUMBER_USER_INPUT varchar(20), ID_KEY int, AdditionalInfo varchar(50));
insert into BANK_REC_GET_TAPE_DETAILS values ('OPERATING', '2024-03-29', '698', 'SERVICE CHARGE', 20, '0', '', 5, '');
insert into BANK_REC_GET_TAPE_DETAILS values ('OPERATING', '2024-03-29', '698', 'WIRE FEE', 15, '0', '', 6, '');
