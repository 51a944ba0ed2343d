-- What the process plans need of the routings (工艺路线, 3301), which the K3 task order family keeps: the
-- columns h_v_K3_ICMOProcByMaterType reads. A definition of these tables loaded before this file wins.
CREATE TABLE IF NOT EXISTS Gy_RoutingBillMain (
  HInterID BIGINT NOT NULL AUTO_INCREMENT,
  HBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HMaterID BIGINT NOT NULL DEFAULT 0,
  PRIMARY KEY (HInterID)
);
CREATE TABLE IF NOT EXISTS Gy_RoutingBillSub (
  HInterID BIGINT NOT NULL DEFAULT 0,
  HEntryID BIGINT NOT NULL DEFAULT 0,
  HProcNo BIGINT NOT NULL DEFAULT 0,
  HProcID BIGINT NOT NULL DEFAULT 0,
  KEY (HInterID)
);
