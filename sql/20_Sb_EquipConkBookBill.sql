-- Sb_EquipConkBookBillMain: header table of ClsSb_EquipConkBookBill
CREATE TABLE Sb_EquipConkBookBillMain LIKE Xt_BaseBillMain;
ALTER TABLE Sb_EquipConkBookBillMain ADD COLUMN (
  HConkBeginDate DATETIME NULL,
  HConkTypeID BIGINT NOT NULL DEFAULT 0,
  HDeptID BIGINT NOT NULL DEFAULT 0,
  HEmpID BIGINT NOT NULL DEFAULT 0,
  HEquipID BIGINT NOT NULL DEFAULT 0,
  HExplanation TEXT NULL,
  HInnerBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HManagerID BIGINT NOT NULL DEFAULT 0
);
-- Sb_EquipConkBookBillSub: entry table of ClsSb_EquipConkBookBill
CREATE TABLE Sb_EquipConkBookBillSub LIKE Xt_BaseBillSub;
ALTER TABLE Sb_EquipConkBookBillSub ADD COLUMN (
  HConkExplanation TEXT NULL,
  HConkReasonID BIGINT NOT NULL DEFAULT 0,
  HManagerID BIGINT NOT NULL DEFAULT 0
);
