-- PostgreSQL schema of the tables and the function that the pages read.
create table if not exists ULB_ULBMaster (ULB_ID varchar(20) primary key, ULB_Name varchar(200) not null, Div_Id varchar(20));
create table if not exists tbl_ULBMapping (ULB_ID varchar(20) not null, Block_id varchar(50));
create table if not exists tblweekdate (weeknumber int not null, datefrom date not null, dateto date not null, workyear int not null);

create table if not exists tbl_UserLogin (
    UserId varchar(50) primary key, LoginName varchar(100) not null unique, Password varchar(100) not null,
    Role varchar(20) not null, ULB varchar(20) not null, RoleType varchar(20), Region varchar(20), RoleBlockName varchar(50));
-- Password holds a bcrypt hash; a password kept in plain text from before is hashed once.
create extension if not exists pgcrypto;
update tbl_UserLogin set Password = crypt(Password, gen_salt('bf', 10)) where Password not like '$2_$%';

create table if not exists tbl_WorkCompliance (
    Id serial primary key, ULB_ID varchar(20) not null, WorkDate date not null,
    WorkMonth int not null, WorkYear int not null, WeekNo int not null, StaffName varchar(200),
    Designation varchar(200), DesignationOther varchar(200), Department varchar(200), DepartmentOther varchar(200),
    Scheme varchar(200), SchemeOther varchar(200), WorkCompliance text);

create or replace function WorkComplianceReport(role text, mwwnulb text, ulb text, month text, year text, week text)
returns table (ULB_Name varchar, WorkDate text, WorkMonth int, WeekNo int, StaffName varchar, Designation varchar,
    DesignationOther varchar, Department varchar, DepartmentOther varchar, Scheme varchar, SchemeOther varchar, WorkCompliance text)
language sql stable as $$
    select u.ULB_Name, to_char(c.WorkDate, 'DD-Mon-YYYY'), c.WorkMonth, c.WeekNo, c.StaffName, c.Designation,
        c.DesignationOther, c.Department, c.DepartmentOther, c.Scheme, c.SchemeOther, c.WorkCompliance
    from tbl_WorkCompliance c join ULB_ULBMaster u on u.ULB_ID = c.ULB_ID
    where c.WorkMonth = month::int and c.WorkYear = year::int
        and (week = '0' or c.WeekNo = week::int) and (ulb = '0' or c.ULB_ID = ulb)
    order by u.ULB_Name, c.WorkDate
$$;
