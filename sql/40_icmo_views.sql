-- Views of the production task orders (Sc_ICMOBill, 3710) and the BOMs (Gy_ICBomBill, 3302).
-- Base data comes from the interface views (h_v_IF_...) that the task order's pickers fill it from.

-- BOM rows, one a BOM entry: the BOM picker of Sc_ICMOBill lists it and reads it back by hmainid/hsubid.
CREATE VIEW h_v_IF_ICBomBillList AS
SELECT m.HInterID AS hmainid, ifnull(s.HEntryID, 0) AS hsubid, '3302' AS HBillType,
  m.HBillNo AS 单据号, m.HDate AS 日期, p.HNumber AS 产品代码, p.HName AS 产品名称, p.HModel AS 规格型号,
  m.HQty AS 批量, c.HNumber AS 子项代码, c.HName AS 子项名称, c.HModel AS 子项规格, u.HName AS 子项单位,
  s.HQty AS 用量, m.HRemark AS 备注, m.HMaterID AS hmaterid, s.HMaterID AS hsubmaterid
FROM Gy_ICBomBillMain m
LEFT JOIN Gy_ICBomBillSub s ON s.HInterID = m.HInterID
LEFT JOIN h_v_IF_Material p ON p.HItemID = m.HMaterID
LEFT JOIN h_v_IF_Material c ON c.HItemID = s.HMaterID
LEFT JOIN h_v_IF_Unit u ON u.HItemID = s.HUnitID;

-- Task orders, one row an order (the order has no entries: hsubid and HEntryID are 0).
-- 状态: 作废, 结案 (closed), 开工 (a process flow card names it), 下达 (its issue list is written),
-- 审核, else 计划.
CREATE VIEW h_v_IF_ICMOBillList AS
SELECT m.HInterID AS hmainid, 0 AS hsubid, 0 AS HEntryID, '3710' AS HBillType,
  m.HBillNo AS 单据号, m.HDate AS 日期,
  CASE WHEN m.HDeleteMan <> '' THEN '作废' WHEN m.HCloseMan <> '' THEN '结案'
    WHEN EXISTS (SELECT 1 FROM Sc_ProcessExchangeBillMain x WHERE x.HICMOInterID = m.HInterID) THEN '开工'
    WHEN EXISTS (SELECT 1 FROM Sc_ICMOPPBom b WHERE b.HICMOInterID = m.HInterID) THEN '下达'
    WHEN m.HChecker <> '' THEN '审核' ELSE '计划' END AS 状态,
  m.HOrderProcNo AS 订单跟踪号, m.HOrderProcNo AS 计划跟踪号,
  p.HNumber AS 产品代码, p.HName AS 产品名称, p.HModel AS 规格型号, p.HNumber AS 物料代码, p.HName AS 物料名称,
  u.HNumber AS 计量单位代码, u.HName AS 计量单位, m.HPlanQty AS 计划生产数量, m.HReadyQty AS 齐套数量,
  m.HPlanBeginDate AS 计划开工日期, m.HPlanEndDate AS 计划完工日期,
  m.HBeginDate AS 最迟开工日期, m.HEndDate AS 最迟完工日期,
  d.HNumber AS 生产车间代码, d.HName AS 生产车间名称, w.HName AS 工作中心, c.HName AS 客户, e.HName AS 计划员,
  bom.HBillNo AS 生产BOM, m.HSeOrderBillNo AS 销售订单号, m.HLevNum AS 优先级, m.HRemark AS 备注,
  m.HMaker AS 制单人, m.HMakeDate AS 制单日期, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HCloseDate AS 关闭日期, m.HDeleteMan AS 作废人, m.HDeleteDate AS 作废日期,
  m.HMaterID AS hmaterid, m.HUnitID, m.HBomID AS hbomid, m.HDeptID AS hdeptid, m.HCenterID,
  m.HRoutingInterID
FROM Sc_ICMOBillMain m
LEFT JOIN h_v_IF_Material p ON p.HItemID = m.HMaterID
LEFT JOIN h_v_IF_Unit u ON u.HItemID = m.HUnitID
LEFT JOIN h_v_IF_Department d ON d.HItemID = m.HDeptID
LEFT JOIN h_v_IF_WorkCenter w ON w.HItemID = m.HCenterID
LEFT JOIN h_v_IF_Customer c ON c.HItemID = m.HCusID
LEFT JOIN h_v_IF_Employee e ON e.HItemID = m.HEmpID
LEFT JOIN Gy_ICBomBillMain bom ON bom.HInterID = m.HBomID;

-- The task orders as a source bill of the bills that name one (start/stop/end work, station, QC, ...).
CREATE VIEW h_v_Sc_ICMOBillList AS
SELECT * FROM h_v_IF_ICMOBillList;

-- A task order as the source of a process flow card: one row a step of the order's process plans
-- (Sc_ProcessPlanSub, not voided), in process-number order, with the order's header on every row.
-- What no table of the module keeps (price, yield, drawings, supplier, ...) comes as its neutral value.
CREATE VIEW h_v_S_Sc_ICMOBillList AS
SELECT m.HInterID AS hmainid, ps.HEntryID AS hsubid, 0 AS HEntryID, '3710' AS HBillType,
  m.HBillNo AS 生产订单号, m.HBillNo AS 单据号, m.HOrderProcNo AS 订单跟踪号, '' AS 批号,
  m.HMaterID AS hmaterid, p.HNumber AS 物料代码, p.HName AS 物料名称, p.HModel AS 规格型号,
  p.HNumber AS 产品CODE, p.HName AS 产品名称, m.HUnitID AS hunitid, u.HNumber AS 计量单位代码,
  u.HName AS 计量单位名称, m.HPlanQty AS 计划生产数量, m.HPlanQty AS 流转卡数量,
  m.HPlanBeginDate AS 计划开工日期, m.HPlanEndDate AS 计划完工日期, m.HDeptID AS hdeptid,
  d.HNumber AS 生产车间代码, d.HName AS 生产车间名称, m.HSeOrderBillNo AS 销售订单号, c.HName AS 客户名称,
  c.HName AS 客户简称, '' AS 客户要求材料成分, m.HEndDate AS 预计出货日期, m.HRemark AS 生产备注, '' AS 重要提示,
  ps.HProcNo AS 工序号, ps.HProcID AS hprocid, pr.HNumber AS 工序代码, pr.HName AS 工序, ps.HWorkRemark AS 加工说明,
  ps.HCenterID AS HWorkCenterID, w.HNumber AS 工作中心代码, w.HName AS 工作中心,
  (SELECT np.HName FROM Sc_ProcessPlanSub n JOIN Sc_ProcessPlanMain nm ON nm.HInterID = n.HInterID
     LEFT JOIN Gy_Process np ON np.HItemID = n.HProcID
   WHERE n.HICMOInterID = m.HInterID AND nm.HDeleteMan = '' AND n.HProcNo > ps.HProcNo
   ORDER BY n.HProcNo LIMIT 1) AS 下道流转工序,
  0 AS 加工单价, 0 AS HSupID, '' AS 供应商代码, '' AS 供应商, 0 AS 委外标记, 100 AS 良率, 100 AS 累计良率,
  '' AS 工艺参数, '' AS 图纸编号, '' AS 本工序确认记录, 0 AS 超额比例, 0 AS 最高上限
FROM Sc_ICMOBillMain m
JOIN Sc_ProcessPlanSub ps ON ps.HICMOInterID = m.HInterID
JOIN Sc_ProcessPlanMain pm ON pm.HInterID = ps.HInterID AND pm.HDeleteMan = ''
LEFT JOIN h_v_IF_Material p ON p.HItemID = m.HMaterID
LEFT JOIN h_v_IF_Unit u ON u.HItemID = m.HUnitID
LEFT JOIN h_v_IF_Department d ON d.HItemID = m.HDeptID
LEFT JOIN h_v_IF_Customer c ON c.HItemID = m.HCusID
LEFT JOIN Gy_Process pr ON pr.HItemID = ps.HProcID
LEFT JOIN h_v_IF_WorkCenter w ON w.HItemID = ps.HCenterID
ORDER BY m.HInterID, ps.HProcNo;
