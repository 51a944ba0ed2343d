-- Xt_SystemParameter: the system parameters, one row a parameter (read by ClsXt_SystemParameter and the screens).
CREATE TABLE Xt_SystemParameter (
  HKey VARCHAR(100) NOT NULL,
  HValue VARCHAR(255) NOT NULL DEFAULT '',
  HRemark VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (HKey)
);
-- 公司名称: the flow card's rules differ for some companies; empty by default.
INSERT INTO Xt_SystemParameter (HKey, HValue, HRemark) VALUES ('WMS_CampanyName', '', '公司名称');
