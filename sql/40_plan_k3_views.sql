-- The process steps of the K3 task orders (生产任务单, K3.Sc_ICMOBill_K3Main): one row a task order and a
-- step of a routing (工艺路线, Gy_RoutingBillMain/Sub) of its product. hmainid is the task order, hsubid
-- numbers its steps over the product's routings (HRoutingInterID the step's). 工序计划单 picks steps from it.
CREATE VIEW h_v_K3_ICMOProcByMaterType AS
SELECT t.HInterID AS hmainid, ROW_NUMBER() OVER (PARTITION BY t.HInterID ORDER BY r.HInterID, rs.HEntryID) AS hsubid, '85' AS hbilltype,
  t.HBillNo AS 单据号, t.HMaterID, mt.HNumber AS 物料代码, mt.HName AS 物料名称, mt.HModel AS 规格型号,
  t.HUnitID, u.HNumber AS 计量单位代码, u.HName AS 计量单位, t.HPlanQty AS 任务数量,
  t.HPlanBeginDate AS 计划开工日期, t.HPlanEndDate AS 计划完工日期,
  r.HInterID AS HRoutingInterID,
  rs.HProcNo AS 工序号, rs.HProcID AS hprocid, p.HNumber AS 工序代码, p.HName AS 工序名称,
  rs.HCenterID AS Hcenterid, w.HNumber AS 工作中心代码, w.HName AS 工作中心,
  IF(rs.HDeptID <> 0, rs.HDeptID, t.HDeptID) AS HDeptID, d.HNumber AS 部门代码, d.HName AS 部门
FROM K3.Sc_ICMOBill_K3Main t
JOIN Gy_RoutingBillMain r ON r.HMaterID = t.HMaterID
JOIN Gy_RoutingBillSub rs ON rs.HInterID = r.HInterID
LEFT JOIN K3.Material mt ON mt.HItemID = t.HMaterID
LEFT JOIN K3.Unit u ON u.HItemID = t.HUnitID
LEFT JOIN Gy_Process p ON p.HItemID = rs.HProcID
LEFT JOIN Gy_WorkCenter w ON w.HItemID = rs.HCenterID
LEFT JOIN Gy_Department d ON d.HItemID = IF(rs.HDeptID <> 0, rs.HDeptID, t.HDeptID);
