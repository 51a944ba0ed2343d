-- Views of the K3 bills (task orders 85 with repair orders of HType 1055, issue lists 88) that the
-- project's screens read through ClsCN: they read the K3 database's tables as K3.<table>.
-- Base data: K3's copies (K3.Material, ...) keep the HItemID of the project's Gy_ rows.

-- K3 task orders, one row an order (orders have no entries: hsubid is 0). 状态: 作废, 结案, 审核, else 计划;
-- 工序计划单 is the process plan ProcessPlanBill_Add made from the order.
CREATE VIEW h_v_Sc_ICMOBillList_K3 AS
SELECT m.HInterID AS hmainid, 0 AS hsubid, '85' AS HBillType,
  m.HBillNo AS 单据号, m.HDate AS 日期,
  CASE WHEN m.HDeleteMan <> '' THEN '作废' WHEN m.HCloseMan <> '' THEN '结案'
    WHEN m.HChecker <> '' THEN '审核' ELSE '计划' END AS 状态,
  IF(m.HType = '1055', '返修', '普通') AS 类型,
  p.HNumber AS 产品代码, p.HName AS 产品名称, p.HNumber AS 物料代码, p.HName AS 物料名称, p.HModel AS 规格型号,
  m.HBatchNo AS 批号, u.HName AS 计量单位, m.HPlanQty AS 计划生产数量, m.HReadyQty AS 齐套数量,
  m.HPlanBeginDate AS 计划开工日期, m.HPlanEndDate AS 计划完工日期,
  m.HBeginDate AS 最迟开工日期, m.HEndDate AS 最迟完工日期,
  d.HName AS 生产车间, d.HName AS 部门, w.HName AS 工作中心, c.HName AS 客户, e.HName AS 计划员,
  bom.HBillNo AS 生产BOM, m.HSeOrderBillNo AS 源单单号, m.HLevNum AS 优先级,
  (SELECT pp.HBillNo FROM Sc_ProcessPlanMain pp WHERE pp.HMainSourceInterID = m.HInterID
    AND pp.HMainSourceBillType = '85' ORDER BY pp.HInterID DESC LIMIT 1) AS 工序计划单,
  m.HRemark AS 备注, m.HMaker AS 制单人, m.HMakeDate AS 制单日期, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HCloseDate AS 关闭日期, m.HDeleteMan AS 作废人, m.HDeleteDate AS 作废日期,
  m.HMaterID, m.HUnitID, m.HDeptID, m.HCenterID, m.HBomID, m.HRoutingInterID
FROM K3.Sc_ICMOBill_K3Main m
LEFT JOIN K3.Material p ON p.HItemID = m.HMaterID
LEFT JOIN K3.Unit u ON u.HItemID = m.HUnitID
LEFT JOIN K3.Department d ON d.HItemID = m.HDeptID
LEFT JOIN Gy_WorkCenter w ON w.HItemID = m.HCenterID
LEFT JOIN K3.Customer c ON c.HItemID = m.HCusID
LEFT JOIN K3.Employee e ON e.HItemID = m.HEmpID
LEFT JOIN K3.Gy_ICBomBill_K3Main bom ON bom.HInterID = m.HBomID;

-- The K3 task orders as the source of the work start/now-work bills (selector Cls_S_K3_ICMOBill).
CREATE VIEW h_v_K3_ICMOBillList AS
SELECT * FROM h_v_Sc_ICMOBillList_K3;

-- K3 issue-list lines, one row an entry (selector Cls_S_K3_PPBomList; read back by the issue-list
-- change bill): the header's product (hmaterid) and the entry's material (hmaterid2).
CREATE VIEW h_v_K3_PPBomList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, m.HBillNo AS 单据号, m.HDate AS 日期,
  m.FICMOInterID AS 生产任务单内码, i.HBillNo AS 任务单, m.FWorkShop AS HDeptID, d.HName AS 生产车间,
  m.FItemID AS hmaterid, p.HNumber AS 产品代码, p.HName AS 产品, p.HModel AS 产品规格型号,
  m.FUnitID AS hunitid, pu.HName AS 产品单位, m.FAuxQty AS 生产数量,
  s.FItemID AS hmaterid2, mt.HNumber AS 物料代码, mt.HName AS 物料名称, mt.HModel AS 规格型号,
  s.FUnitID AS hunitid2, u.HNumber AS 单位代码, u.HName AS 单位,
  s.FBomInterID AS HBomInterID, s.FMaterielType AS HMaterielType, s.FQtyScrap AS HAuxQtyScrap,
  s.FBOMInPutAuxQTY AS HBOMInPutAuxQTY, s.FAuxQtyPick AS HAuxQtyPick, s.FAuxQtyMust AS HAuxQtyMust,
  s.FAuxStockQty AS HAuxStockQty, s.FDisCardAuxQty AS HDiscardAuxQty, s.FSendItemDate AS HSendItemDate,
  s.FStockID AS hstockid, w.HNumber AS 仓库代码, w.HName AS 仓库, s.FBatchNo AS 批号, s.FNote AS 备注,
  m.HChecker AS 审核人, m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人
FROM K3.Sc_PPBom_K3Main m
JOIN K3.Sc_PPBom_K3Sub s ON s.HInterID = m.HInterID
LEFT JOIN K3.Sc_ICMOBill_K3Main i ON i.HInterID = m.FICMOInterID
LEFT JOIN K3.Department d ON d.HItemID = m.FWorkShop
LEFT JOIN K3.Material p ON p.HItemID = m.FItemID
LEFT JOIN K3.Unit pu ON pu.HItemID = m.FUnitID
LEFT JOIN K3.Material mt ON mt.HItemID = s.FItemID
LEFT JOIN K3.Unit u ON u.HItemID = s.FUnitID
LEFT JOIN K3.Warehouse w ON w.HItemID = s.FStockID;

-- 生产派工单 (3708): the issue-list lines as dispatched to their workshop (HDeptID), the source the
-- issue-list screens take by workshop.
CREATE VIEW h_v_Sc_ICMOSortBillList AS
SELECT * FROM h_v_K3_PPBomList;

-- Routings, one row a process (hsubid 0 for a routing without processes): the routing picker of the
-- K3 task-order list (filtered by hmaterid).
CREATE VIEW h_v_Gy_RoutingBillList AS
SELECT m.HInterID AS hmainid, ifnull(s.HEntryID, 0) AS hsubid, '3301' AS HBillType,
  m.HBillNo AS 单据号, m.HName AS 工艺名称, m.HMaterID AS hmaterid, p.HNumber AS 产品代码, p.HName AS 产品名称,
  s.HProcNo AS 工序号, pr.HNumber AS 工序代码, pr.HName AS 工序, c.HName AS 工作中心, d.HName AS 加工车间,
  s.HWorkRemark AS 加工说明, m.HRemark AS 备注
FROM Gy_RoutingBillMain m
LEFT JOIN Gy_RoutingBillSub s ON s.HInterID = m.HInterID
LEFT JOIN Gy_Material p ON p.HItemID = m.HMaterID
LEFT JOIN Gy_Process pr ON pr.HItemID = s.HProcID
LEFT JOIN Gy_WorkCenter c ON c.HItemID = s.HCenterID
LEFT JOIN Gy_Department d ON d.HItemID = s.HDeptID;
