-- Sb_MouldRepairWorkBillMain: header table of ClsSb_MouldRepairWorkBill
CREATE TABLE Sb_MouldRepairWorkBillMain LIKE Xt_BaseBillMain;
ALTER TABLE Sb_MouldRepairWorkBillMain ADD COLUMN (
  HCycleUnit VARCHAR(100) NOT NULL DEFAULT '',
  HDeptID BIGINT NOT NULL DEFAULT 0,
  HEmpID BIGINT NOT NULL DEFAULT 0,
  HExplanation TEXT NULL,
  HInnerBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HMangerID BIGINT NOT NULL DEFAULT 0,
  HMouldID BIGINT NOT NULL DEFAULT 0,
  HPlanTimes DECIMAL(28,10) NOT NULL DEFAULT 0,
  HRepairBeginDate DATETIME NULL,
  HRepairContent TEXT NULL,
  HRepairEndDate DATETIME NULL,
  HRepairID BIGINT NOT NULL DEFAULT 0,
  HTimes DECIMAL(28,10) NOT NULL DEFAULT 0
);
-- Sb_MouldRepairWorkBillSub: entry table of ClsSb_MouldRepairWorkBill
CREATE TABLE Sb_MouldRepairWorkBillSub LIKE Xt_BaseBillSub;
ALTER TABLE Sb_MouldRepairWorkBillSub ADD COLUMN (
  HMangerID BIGINT NOT NULL DEFAULT 0,
  HMoney DECIMAL(28,10) NOT NULL DEFAULT 0,
  HRepairExplanation TEXT NULL,
  HRepairID BIGINT NOT NULL DEFAULT 0
);
