-- Sb_EquipRepairRequestBillMain: header table of ClsSb_EquipRepairRequestBill
CREATE TABLE Sb_EquipRepairRequestBillMain LIKE Xt_BaseBillMain;
ALTER TABLE Sb_EquipRepairRequestBillMain ADD COLUMN (
  HCycleUnit VARCHAR(100) NOT NULL DEFAULT '',
  HDeptID BIGINT NOT NULL DEFAULT 0,
  HEquipID BIGINT NOT NULL DEFAULT 0,
  HExplanation TEXT NULL,
  HInnerBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HMangerID BIGINT NOT NULL DEFAULT 0,
  HPlanTimes DECIMAL(28,10) NOT NULL DEFAULT 0,
  HRepairBeginDate DATETIME NULL,
  HRepairContent TEXT NULL,
  HRepairEndDate DATETIME NULL,
  HRepairID BIGINT NOT NULL DEFAULT 0
);
-- Sb_EquipRepairRequestBillSub: entry table of ClsSb_EquipRepairRequestBill
CREATE TABLE Sb_EquipRepairRequestBillSub LIKE Xt_BaseBillSub;
ALTER TABLE Sb_EquipRepairRequestBillSub ADD COLUMN (
  HMangerID BIGINT NOT NULL DEFAULT 0,
  HRepairExplanation TEXT NULL,
  HRepairID BIGINT NOT NULL DEFAULT 0
);
