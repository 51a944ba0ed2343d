-- Stand-in for the K3 ERP database: what the process plans need of its task orders (生产任务单), which
-- the K3 task order family keeps: the columns h_v_K3_ICMOProcByMaterType reads. A definition of this
-- table loaded before this file wins.
CREATE TABLE IF NOT EXISTS Sc_ICMOBill_K3Main (
  HInterID BIGINT NOT NULL AUTO_INCREMENT,
  HBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HUnitID BIGINT NOT NULL DEFAULT 0,
  HDeptID BIGINT NOT NULL DEFAULT 0,
  HPlanQty DECIMAL(28,10) NOT NULL DEFAULT 0,
  HPlanBeginDate DATETIME NULL,
  HPlanEndDate DATETIME NULL,
  HRoutingInterID BIGINT NOT NULL DEFAULT 0,
  PRIMARY KEY (HInterID)
);
