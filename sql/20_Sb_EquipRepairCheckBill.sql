-- Sb_EquipRepairCheckBillMain: header table of ClsSb_EquipRepairCheckBill
CREATE TABLE Sb_EquipRepairCheckBillMain LIKE Xt_BaseBillMain;
ALTER TABLE Sb_EquipRepairCheckBillMain ADD COLUMN (
  HCheckBeginDate DATETIME NULL,
  HCheckResult VARCHAR(100) NOT NULL DEFAULT '',
  HDeptID BIGINT NOT NULL DEFAULT 0,
  HEmpID BIGINT NOT NULL DEFAULT 0,
  HEquipID BIGINT NOT NULL DEFAULT 0,
  HExplanation TEXT NULL,
  HInnerBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HManagerID BIGINT NOT NULL DEFAULT 0
);
-- Sb_EquipRepairCheckBillSub: entry table of ClsSb_EquipRepairCheckBill
CREATE TABLE Sb_EquipRepairCheckBillSub LIKE Xt_BaseBillSub;
ALTER TABLE Sb_EquipRepairCheckBillSub ADD COLUMN (
  HManagerID BIGINT NOT NULL DEFAULT 0,
  HRepairCheckContent TEXT NULL,
  HRepairCheckID BIGINT NOT NULL DEFAULT 0
);
