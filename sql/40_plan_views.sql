-- Views of the process plans (工序计划单, 3715) and dispatch bills (工序派工单, 3712): one row an entry,
-- hmainid/hsubid its bill's HInterID and the entry's HEntryID. The stations, MES start/stop/end,
-- process reports, moves and rework plans pick their source lines from them.
-- Materials, units and the quantity and price decimals come from K3's material (K3 hands its base data
-- over with the same HItemID).

CREATE VIEW h_v_Sc_ProcessPlanList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, m.HBillType AS hbilltype,
  m.HBillNo AS 单据号, m.HDate AS 日期, m.HInnerBillNo AS 内部单据号, s.HBillNo AS 工序计划单号,
  s.HICMOInterID AS hicmointerid, s.HICMOBillNo AS 任务单号,
  m.HMaterID, mt.HNumber AS 物料代码, mt.HName AS 物料名称, mt.HModel AS 规格型号,
  m.HUnitID, u.HNumber AS 计量单位代码, u.HName AS 计量单位, u.HName AS 单位,
  m.HPlanQty AS 生产数量, s.HQty AS 计划数量, s.HRelationQty AS 关联数量, s.HWorkingQty AS 在制品数量,
  m.HPlanBeginDate AS 计划开工日期, m.HPlanEndDate AS 计划完工日期,
  s.HPlanBeginDate AS 工序计划开工日期, s.HPlanEndDate AS 工序计划完工日期,
  s.HProcNo AS 工序号, s.HProcID AS hprocid, p.HNumber AS 工序代码, p.HName AS 工序, s.HWorkRemark AS 加工说明,
  s.HCenterID AS Hcenterid, w.HNumber AS 工作中心代码, w.HName AS 工作中心,
  s.HDeptID AS HDeptID, d.HNumber AS 加工车间代码, d.HName AS 加工车间,
  s.HGroupID AS HGroupID, g.HNumber AS 班组代码, g.HName AS 班组名称,
  s.HWorkerID AS HWorkerID, e.HNumber AS 操作员代码, e.HName AS 操作员,
  s.HSourceID AS HSourceID, r.HNumber AS 资源代码, r.HName AS 生产资源,
  s.HTimeUnit AS 时间单位, s.HPlanWorkTimes AS 计划加工时间,
  s.HSeOrderInterID AS 销售订单主ID, s.HSeOrderEntryID AS 销售订单子ID, s.HSeOrderBillNo AS 销售订单号,
  s.HSourceInterID AS 源单主内码, s.HSourceEntryID AS 源单子内码, s.HSourceBillType AS 源单类型, s.HSourceBillNo AS 源单单号,
  m.HMaker AS 制单人, m.HMakeDate AS 制单日期, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人, s.HRemark AS 备注, mt.HQtyDecimal, mt.HPriceDecimal
FROM Sc_ProcessPlanMain m
JOIN Sc_ProcessPlanSub s ON s.HInterID = m.HInterID
LEFT JOIN K3.Material mt ON mt.HItemID = m.HMaterID
LEFT JOIN K3.Unit u ON u.HItemID = m.HUnitID
LEFT JOIN Gy_Process p ON p.HItemID = s.HProcID
LEFT JOIN Gy_WorkCenter w ON w.HItemID = s.HCenterID
LEFT JOIN Gy_Department d ON d.HItemID = s.HDeptID
LEFT JOIN Gy_Group g ON g.HItemID = s.HGroupID
LEFT JOIN Gy_Employee e ON e.HItemID = s.HWorkerID
LEFT JOIN Gy_Source r ON r.HItemID = s.HSourceID;

CREATE VIEW h_v_Sc_ProcessSendWorkList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, m.HBillType AS hbilltype,
  m.HBillNo AS 单据号, m.HDate AS 日期, s.HProcPlanBillNo AS 工序计划单号,
  s.HICMOInterID AS HICMOInterID, s.HICMOBillNo AS 生产任务单号,
  m.HMaterID, mt.HNumber AS 物料代码, mt.HName AS 物料名称, mt.HModel AS 规格型号,
  m.HUnitID, u.HNumber AS 计量单位代码, u.HName AS 计量单位,
  m.HDeptID, d.HNumber AS 部门代码, d.HName AS 部门,
  s.HGroupID, g.HNumber AS 班组代码, g.HName AS 班组名称,
  s.HProcID AS HprocID, p.HNumber AS 工序代码, p.HName AS 工序,
  s.HWorkerID, e.HNumber AS 职员代码, e.HName AS 职员,
  s.HSourceID, r.HNumber AS 资源代码, r.HName AS 生产资源,
  s.HQty AS 数量, s.HRelationQty AS 关联数量, s.HPlanTimes AS 计划工时,
  s.HPlanBeginDate AS 计划开工日期, s.HPlanEndDate AS 计划完工日期,
  m.HMaker AS 制单人, m.HChecker AS 审核人, m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人, s.HRemark AS 备注,
  mt.HQtyDecimal, mt.HPriceDecimal
FROM Sc_ProcessSendWorkMain m
JOIN Sc_ProcessSendWorkSub s ON s.HInterID = m.HInterID
LEFT JOIN K3.Material mt ON mt.HItemID = m.HMaterID
LEFT JOIN K3.Unit u ON u.HItemID = m.HUnitID
LEFT JOIN Gy_Department d ON d.HItemID = m.HDeptID
LEFT JOIN Gy_Group g ON g.HItemID = s.HGroupID
LEFT JOIN Gy_Process p ON p.HItemID = s.HProcID
LEFT JOIN Gy_Employee e ON e.HItemID = s.HWorkerID
LEFT JOIN Gy_Source r ON r.HItemID = s.HSourceID;
