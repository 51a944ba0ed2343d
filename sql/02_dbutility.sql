-- DBUtility: each user's grid column layout per screen (Xt_BaseBillFun.SaveGrid/GetGrid/DefaultGridView)
CREATE TABLE Xt_GridLayout (
  HUser VARCHAR(100) NOT NULL,
  HFormName VARCHAR(200) NOT NULL,
  HColName VARCHAR(200) NOT NULL,
  HIndex INT NOT NULL DEFAULT 0,
  HWidth INT NOT NULL DEFAULT 100,
  HVisible TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (HUser, HFormName, HColName)
);
-- DBUtility: each user's condition-panel values per screen (Gy_BaseFun.SaveControlInfo/GetControlInfo)
CREATE TABLE Xt_ControlInfo (
  HUser VARCHAR(100) NOT NULL,
  HFormName VARCHAR(200) NOT NULL,
  HControlName VARCHAR(200) NOT NULL,
  HValue TEXT NULL,
  PRIMARY KEY (HUser, HFormName, HControlName)
);
