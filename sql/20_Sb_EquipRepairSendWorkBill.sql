-- Sb_EquipRepairSendWorkBillMain: header table of ClsSb_EquipRepairSendWorkBill
CREATE TABLE Sb_EquipRepairSendWorkBillMain LIKE Xt_BaseBillMain;
ALTER TABLE Sb_EquipRepairSendWorkBillMain ADD COLUMN (
  HCycleUnit VARCHAR(100) NOT NULL DEFAULT '',
  HDeptID BIGINT NOT NULL DEFAULT 0,
  HEmpID BIGINT NOT NULL DEFAULT 0,
  HEquipID BIGINT NOT NULL DEFAULT 0,
  HExplanation TEXT NULL,
  HInnerBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HManagerID BIGINT NOT NULL DEFAULT 0,
  HPlanTimes BIGINT NOT NULL DEFAULT 0,
  HRepairContent TEXT NULL,
  HRepairID BIGINT NOT NULL DEFAULT 0,
  HRepairPlanBeginDate DATETIME NULL,
  HRepairPlanEndDate DATETIME NULL
);
-- Sb_EquipRepairSendWorkBillSub: entry table of ClsSb_EquipRepairSendWorkBill
CREATE TABLE Sb_EquipRepairSendWorkBillSub LIKE Xt_BaseBillSub;
ALTER TABLE Sb_EquipRepairSendWorkBillSub ADD COLUMN (
  HManagerID BIGINT NOT NULL DEFAULT 0,
  HRepairExplanation TEXT NULL,
  HRepairID BIGINT NOT NULL DEFAULT 0
);
