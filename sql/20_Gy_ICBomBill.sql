-- Gy_ICBomBillMain / Gy_ICBomBillSub: the plain BOM (bill type 3302) that task orders name as their
-- production BOM and that the multi-level explosion reads: a parent material made in batches of HQty,
-- and per entry a component material and the quantity of it that one batch uses.
CREATE TABLE Gy_ICBomBillMain (
  HInterID BIGINT NOT NULL AUTO_INCREMENT,
  HBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HDate DATETIME NULL,
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HUnitID BIGINT NOT NULL DEFAULT 0,
  HQty DECIMAL(28,10) NOT NULL DEFAULT 1,
  HRemark TEXT NULL,
  PRIMARY KEY (HInterID),
  KEY (HMaterID)
);
CREATE TABLE Gy_ICBomBillSub (
  HInterID BIGINT NOT NULL DEFAULT 0,
  HEntryID BIGINT NOT NULL DEFAULT 0,
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HUnitID BIGINT NOT NULL DEFAULT 0,
  HQty DECIMAL(28,10) NOT NULL DEFAULT 0,
  HRemark TEXT NULL,
  KEY (HInterID)
);
