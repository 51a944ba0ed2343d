-- The warehouse's production stock bills, kept by the ERP's stock module and entered here by SQL:
-- 生产入库单 (HBillType '2') and 生产领料单 (HBillType '24') in one header and one entry table, which
-- ClsSc_ICMOReportBill names. Each entry names the task order (Sc_ICMOBillMain) the goods were
-- received from or issued to. The stock ledger (库存台账) is read from these bills (h_v_SC_KCTZBillQuery).
CREATE TABLE Sc_ICMOReportBillMain (
  HInterID BIGINT NOT NULL AUTO_INCREMENT,
  HBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HDate DATETIME NULL,
  HBillType VARCHAR(100) NOT NULL DEFAULT '',
  HBillStatus INT NOT NULL DEFAULT 0,
  HDeptID BIGINT NOT NULL DEFAULT 0,
  HRemark TEXT NULL,
  HMaker VARCHAR(100) NOT NULL DEFAULT '',
  HMakeDate DATETIME NULL,
  HChecker VARCHAR(100) NOT NULL DEFAULT '',
  HCheckDate DATETIME NULL,
  HCloseMan VARCHAR(100) NOT NULL DEFAULT '',
  HCloseDate DATETIME NULL,
  HDeleteMan VARCHAR(100) NOT NULL DEFAULT '',
  HDeleteDate DATETIME NULL,
  PRIMARY KEY (HInterID)
);
CREATE TABLE Sc_ICMOReportBillSub (
  HInterID BIGINT NOT NULL DEFAULT 0,
  HEntryID BIGINT NOT NULL DEFAULT 0,
  HICMOInterID BIGINT NOT NULL DEFAULT 0,
  HICMOEntryID BIGINT NOT NULL DEFAULT 0,
  HICMOBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HWHID BIGINT NOT NULL DEFAULT 0,
  HBatchNo VARCHAR(100) NOT NULL DEFAULT '',
  HBarCode VARCHAR(100) NOT NULL DEFAULT '',
  HQty DECIMAL(28,10) NOT NULL DEFAULT 0,
  HRemark TEXT NULL,
  KEY (HInterID),
  KEY (HBarCode)
);
