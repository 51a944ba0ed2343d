-- System parameters, one row a key (read by the screens' own SQL and by DAL.ClsXt_SystemParameter.ShowBill)
CREATE TABLE Xt_SystemParameter (
  HKey VARCHAR(100) NOT NULL,
  HValue VARCHAR(500) NOT NULL DEFAULT '',
  PRIMARY KEY (HKey)
);
