-- The mould bills' lists, read by the source selectors of the bills that follow them
-- (设计申请 -> 设计计划 -> 加工计划 / 外加工计划 -> 加工汇报 / 外加工汇报): one row a bill entry,
-- hmainid/hsubid its keys, and the captions the next bill reads when it takes the row over.
SET NAMES utf8mb4;

-- 模具设计申请单: its screen keeps no entries, so one row a bill (hsubid 0).
CREATE VIEW h_v_Sc_MouldDesignRequestBillList AS
SELECT m.HInterID AS hmainid, 0 AS hsubid, m.HBillNo AS 单据号, m.HDate AS 日期,
  m.HDeptID, d.HName AS 申请部门部门, m.HEmpID, e.HName AS 申请人,
  m.HProjectNo AS 项目编号, m.HProjectName AS 项目名称,
  m.HManagerID, mg.HName AS 项目经理, m.HArtManagerID, am.HName AS 项目技术负责人,
  m.HPlanBeginDate AS 预计开工日期, m.HPlanEndDate AS 预计竣工日期, m.HProjectMoney AS 预估金额
FROM Sc_MouldDesignRequestBillMain m
LEFT JOIN Gy_Department d ON d.HItemID = m.HDeptID
LEFT JOIN Gy_Employee e ON e.HItemID = m.HEmpID
LEFT JOIN Gy_Employee mg ON mg.HItemID = m.HManagerID
LEFT JOIN Gy_Employee am ON am.HItemID = m.HArtManagerID;

-- 模具设计计划单: a bill without entries still shows, with hsubid 0.
CREATE VIEW h_v_Sc_MouldDesignPlanBillList AS
SELECT m.HInterID AS hmainid, COALESCE(s.HEntryID, 0) AS hsubid, m.HBillNo AS 单据号, m.HDate AS 日期,
  m.HDeptID, d.HName AS 申请部门名称, m.HEmpID, e.HName AS 申请人,
  m.HProjectNo AS 项目编号, m.HProjectName AS 项目名称
FROM Sc_MouldDesignPlanBillMain m
LEFT JOIN Sc_MouldDesignPlanBillSub s ON s.HInterID = m.HInterID
LEFT JOIN Gy_Department d ON d.HItemID = m.HDeptID
LEFT JOIN Gy_Employee e ON e.HItemID = m.HEmpID;

-- 模具加工计划单
CREATE VIEW h_v_Sc_MouldPlanBillList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, m.HBillNo AS 单据号, m.HDate AS 日期,
  m.HDeptID, d.HName AS 部门, m.HGroupID, g.HName AS 班组,
  s.HMaterID, mt.HNumber AS 物料代码, mt.HName AS 物料名称, mt.HModel AS 规格型号, s.HBatchNo AS 批次,
  s.HUnitID, u.HNumber AS 计量单位代码, u.HName AS 计量单位名称,
  s.HProcID, pr.HNumber AS 工序代码, pr.HName AS 工序名称,
  s.HDesignLife AS 设计寿命, s.HLeaveLife AS 剩余寿命,
  s.HEmpID, e.HNumber AS 操作工代码, e.HName AS 操作工名字,
  s.HSourceID, sr.HNumber AS 生产资源代码, sr.HName AS 生产资源名字,
  s.HQty AS 计划数量, s.HPrice AS 工序工价, s.HMoney AS 计件金额
FROM Sc_MouldPlanBillMain m
JOIN Sc_MouldPlanBillSub s ON s.HInterID = m.HInterID
LEFT JOIN Gy_Department d ON d.HItemID = m.HDeptID
LEFT JOIN Gy_Group g ON g.HItemID = m.HGroupID
LEFT JOIN Gy_Mould mt ON mt.HItemID = s.HMaterID
LEFT JOIN Gy_Unit u ON u.HItemID = s.HUnitID
LEFT JOIN Gy_Process pr ON pr.HItemID = s.HProcID
LEFT JOIN Gy_Employee e ON e.HItemID = s.HEmpID
LEFT JOIN Gy_Source sr ON sr.HItemID = s.HSourceID;

-- 模具外加工计划单
CREATE VIEW h_v_Sc_MouldEntrustOutPlanBillList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, m.HBillNo AS 单据号, m.HDate AS 日期,
  m.HDeptID, d.HName AS 部门,
  s.HMaterID, mt.HNumber AS 物料代码, mt.HName AS 物料名称, mt.HModel AS 规格型号,
  s.HUnitID, u.HNumber AS 计量单位代码, u.HName AS 计量单位名称,
  s.HProcID, pr.HNumber AS 工序代码, pr.HName AS 工序名称,
  s.HDesignLife AS 设计寿命, s.HLeaveLife AS 剩余寿命, s.HQty AS 数量,
  s.HEntrustPrice AS 加工单价, s.HEntrustMoney AS 加工金额, s.HPrice AS 成本单价, s.HMoney AS 成本金额
FROM Sc_MouldEntrustOutPlanBillMain m
JOIN Sc_MouldEntrustOutPlanBillSub s ON s.HInterID = m.HInterID
LEFT JOIN Gy_Department d ON d.HItemID = m.HDeptID
LEFT JOIN Gy_Mould mt ON mt.HItemID = s.HMaterID
LEFT JOIN Gy_Unit u ON u.HItemID = s.HUnitID
LEFT JOIN Gy_Process pr ON pr.HItemID = s.HProcID;
