-- Sc_MouldDesignRequestBillMain: header table of ClsSc_MouldDesignRequestBill
CREATE TABLE Sc_MouldDesignRequestBillMain LIKE Xt_BaseBillMain;
ALTER TABLE Sc_MouldDesignRequestBillMain ADD COLUMN (
  HAdvice VARCHAR(100) NOT NULL DEFAULT '',
  HAnalyse VARCHAR(100) NOT NULL DEFAULT '',
  HArtManagerID BIGINT NOT NULL DEFAULT 0,
  HDeptID BIGINT NOT NULL DEFAULT 0,
  HEmpID BIGINT NOT NULL DEFAULT 0,
  HExplanation TEXT NULL,
  HInnerBillNo VARCHAR(100) NOT NULL DEFAULT '',
  HKeyAolve VARCHAR(100) NOT NULL DEFAULT '',
  HManagerID BIGINT NOT NULL DEFAULT 0,
  HPlanBeginDate DATETIME NULL,
  HPlanEndDate DATETIME NULL,
  HPlanResult VARCHAR(100) NOT NULL DEFAULT '',
  HProjectMoney DECIMAL(28,10) NOT NULL DEFAULT 0,
  HProjectName VARCHAR(100) NOT NULL DEFAULT '',
  HProjectNo VARCHAR(100) NOT NULL DEFAULT ''
);
-- Sc_MouldDesignRequestBillSub: entry table of ClsSc_MouldDesignRequestBill
CREATE TABLE Sc_MouldDesignRequestBillSub LIKE Xt_BaseBillSub;
