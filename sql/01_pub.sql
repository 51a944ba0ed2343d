-- Pub_Class's tables.

-- Bill numbering: per bill type the last serial handed out (ClsPub.CreateBillCode).
CREATE TABLE Xt_BillCode (
  HBillType VARCHAR(100) NOT NULL,
  HNo BIGINT NOT NULL DEFAULT 0,
  PRIMARY KEY (HBillType)
);

-- Users' rights: a user holds a right (a screen's ModRightName...) when its row is here.
CREATE TABLE Gy_UserRight (
  HUserName VARCHAR(100) NOT NULL,
  HRightName VARCHAR(200) NOT NULL,
  PRIMARY KEY (HUserName, HRightName)
);

-- The log: right checks (HType as the caller passes it) and the screens' Add_Log lines (HType 0).
CREATE TABLE Xt_Log (
  HID BIGINT NOT NULL AUTO_INCREMENT,
  HDate DATETIME NULL,
  HType INT NOT NULL DEFAULT 0,
  HUserName VARCHAR(100) NOT NULL DEFAULT '',
  HInfo VARCHAR(1000) NOT NULL DEFAULT '',
  HMaker VARCHAR(100) NOT NULL DEFAULT '',
  PRIMARY KEY (HID)
);

-- Grid columns a user hid on a screen, one row a column (BLL.Gy_GridView_Hide, ClsPub.HideGridView).
CREATE TABLE Gy_GridViewHide (HUserName VARCHAR(100), HModName VARCHAR(100), HColName VARCHAR(100));

-- The current open accounting period (one row; periods are calendar months, those before it are closed).
CREATE TABLE Xt_CurPeriod (
  HYear INT NOT NULL,
  HPeriod INT NOT NULL
);
