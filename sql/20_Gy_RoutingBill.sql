-- 工艺路线 (3301, base data kept by the process-engineering module): a product's processes in order.
-- The routing picker of the K3 task-order list lists it (h_v_Gy_RoutingBillList), and
-- ClsSc_ICMOBill_K3.ProcessPlanBill_Add copies its entries into a task order's process plan.
CREATE TABLE Gy_RoutingBillMain (
  HInterID BIGINT NOT NULL AUTO_INCREMENT,
  HBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HName VARCHAR(200) NOT NULL DEFAULT '',
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HRemark TEXT NULL,
  PRIMARY KEY (HInterID)
);

CREATE TABLE Gy_RoutingBillSub (
  HInterID BIGINT NOT NULL DEFAULT 0,
  HEntryID BIGINT NOT NULL DEFAULT 0,
  HProcNo BIGINT NOT NULL DEFAULT 0,
  HProcID BIGINT NOT NULL DEFAULT 0,
  HCenterID BIGINT NOT NULL DEFAULT 0,
  HDeptID BIGINT NOT NULL DEFAULT 0,
  HGroupID BIGINT NOT NULL DEFAULT 0,
  HSourceID BIGINT NOT NULL DEFAULT 0,
  HWorkerID BIGINT NOT NULL DEFAULT 0,
  HTimeUnit VARCHAR(100) NOT NULL DEFAULT '',
  HReadyTimes DECIMAL(28,10) NOT NULL DEFAULT 0,
  HPlanWorkTimes DECIMAL(28,10) NOT NULL DEFAULT 0,
  HWorkRemark TEXT NULL,
  KEY (HInterID)
);
