CREATE DATABASE IF NOT EXISTS invoice;
CREATE USER IF NOT EXISTS invoice@localhost IDENTIFIED BY 'invoice';
GRANT ALL ON invoice.* TO invoice@localhost;
USE invoice;
CREATE TABLE IF NOT EXISTS invoicetemp (Tempname varchar(100) UNIQUE, TempID int, ProjectName varchar(100), ProjectDec varchar(255), ProjectPrice varchar(50));
CREATE TABLE IF NOT EXISTS invoicestaff (staffid varchar(50) PRIMARY KEY, staffname varchar(100), staffnric varchar(50), staffcontact varchar(50), staffpass varchar(100));
