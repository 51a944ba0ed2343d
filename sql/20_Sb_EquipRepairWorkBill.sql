-- Sb_EquipRepairWorkBillMain: header table of ClsSb_EquipRepairWorkBill
CREATE TABLE Sb_EquipRepairWorkBillMain LIKE Xt_BaseBillMain;
ALTER TABLE Sb_EquipRepairWorkBillMain ADD COLUMN (
  HCycleUnit VARCHAR(100) NOT NULL DEFAULT '',
  HDeptID BIGINT NOT NULL DEFAULT 0,
  HEmpID BIGINT NOT NULL DEFAULT 0,
  HEquipID BIGINT NOT NULL DEFAULT 0,
  HExplanation TEXT NULL,
  HInnerBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HManagerID BIGINT NOT NULL DEFAULT 0,
  HPlanTimes DECIMAL(28,10) NOT NULL DEFAULT 0,
  HRepairBeginDate DATETIME NULL,
  HRepairContent TEXT NULL,
  HRepairEndDate DATETIME NULL,
  HRepairID BIGINT NOT NULL DEFAULT 0,
  HTimes DECIMAL(28,10) NOT NULL DEFAULT 0
);
-- Sb_EquipRepairWorkBillSub: entry table of ClsSb_EquipRepairWorkBill
CREATE TABLE Sb_EquipRepairWorkBillSub LIKE Xt_BaseBillSub;
ALTER TABLE Sb_EquipRepairWorkBillSub ADD COLUMN (
  HEmpID BIGINT NOT NULL DEFAULT 0,
  HRepairExplanation TEXT NULL,
  HRepairID BIGINT NOT NULL DEFAULT 0
);
