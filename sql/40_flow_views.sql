-- Views of the process flow cards (Sc_ProcessExchangeBill, 3772; rework cards 3769 share its tables).

-- Flow card rows, one a card entry (process): the card list, and the screens that take a card by its
-- number or by hmainid/hsubid. 产品 is the card's product (HMaterID2, else HMaterID), 物料 its material;
-- 下道工序 is the card's next process by 工序号; 流转标记 is 1 while the entry is not closed.
CREATE VIEW h_v_Sc_ProcessExchangeBillList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, m.HBillType,
  m.HBillNo AS 单据号, CAST(m.HDate AS DATE) AS 日期,
  m.HICMOBillNo AS 任务单号, m.HICMOBillNo AS 生产订单号, m.HICMOInterID AS hicmointerid, m.HOrderProcNO AS 订单跟踪号,
  p.HNumber AS 产品代码, p.HName AS 产品, p.HModel AS 规格型号,
  mt.HNumber AS 物料代码, mt.HName AS 物料名称, m.HMaterID, m.HBatchNo AS 批号,
  m.HUnitID, u.HNumber AS 计量单位代码, u.HName AS 计量单位,
  m.HPlanQty AS 任务单数量, m.HQty AS 流转卡数量,
  m.HPlanBeginDate AS 计划开工日期, m.HPlanEndDate AS 计划完工日期,
  ws.HName AS 生产车间, s.HDeptID, d.HName AS 部门, d.HName AS 加工车间,
  s.HProcNo AS 工序号, s.HProcID, pr.HNumber AS 工序代码, pr.HName AS 工序,
  s.HCenterID, c.HNumber AS 工作中心代码, c.HName AS 工作中心,
  s.HGroupID, g.HName AS 班组, s.HSourceID, so.HName AS 生产资源,
  s.HQty AS 生产数量, s.HQty AS `数量（张）`, s.HKeyProc AS 下道流转工序, s.HSupFlag AS 委外标记,
  s.HRelationQty_Out AS 出站关联数量, s.HRelationQty_WWOrder AS 委外工单关联数量, m.HBillStatus AS HStatus,
  1 - s.HCloseType AS 流转标记,
  (SELECT np.HName FROM Sc_ProcessExchangeBillSub n JOIN Gy_Process np ON np.HItemID = n.HProcID
    WHERE n.HInterID = s.HInterID AND n.HProcNo > s.HProcNo ORDER BY n.HProcNo LIMIT 1) AS 下道工序,
  '' AS 委外加工类型, '' AS 下料尺寸,
  s.HRemark AS 备注, m.HRemark AS 表头备注, m.HPrintQty AS 打印次数,
  m.HMaker AS 制单人, m.HMakeDate AS 制单日期, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HCloseDate AS 关闭日期, m.HDeleteMan AS 作废人, m.HDeleteDate AS 作废日期
FROM Sc_ProcessExchangeBillMain m
JOIN Sc_ProcessExchangeBillSub s ON s.HInterID = m.HInterID
LEFT JOIN Gy_Material p ON p.HItemID = IF(m.HMaterID2 <> 0, m.HMaterID2, m.HMaterID)
LEFT JOIN Gy_Material mt ON mt.HItemID = m.HMaterID
LEFT JOIN Gy_Unit u ON u.HItemID = m.HUnitID
LEFT JOIN Gy_Department ws ON ws.HItemID = m.HWorkShopID
LEFT JOIN Gy_Department d ON d.HItemID = s.HDeptID
LEFT JOIN Gy_Process pr ON pr.HItemID = s.HProcID
LEFT JOIN Gy_WorkCenter c ON c.HItemID = s.HCenterID
LEFT JOIN Gy_Group g ON g.HItemID = s.HGroupID
LEFT JOIN Gy_Source so ON so.HItemID = s.HSourceID;

-- The flow card entries as a source bill (selector Cls_S_Sc_ProcessExchange).
CREATE VIEW h_v_Sc_ProcessExchangeList AS
SELECT * FROM h_v_Sc_ProcessExchangeBillList;

-- The ERP's (K3) task orders as the source of flow cards, one row a process of the order's process
-- plan (Sc_ProcessPlan, by HICMOInterID); an order without one lists no row. The first columns keep
-- their places: the batch rework card reads them by position (0 order, 1 number, 2 workshop,
-- 5 material, 10 work type, 12 unit, 15 quantity, 19/20 planned dates).
CREATE VIEW h_v_S_Sc_ICMOBillList_K3 AS
SELECT k.HInterID AS hmainid, k.HBillNo AS 任务单号, k.HDeptID AS hdeptid, ps.HEntryID AS hsubid,
  k.HBillType, k.HMaterID AS hmaterid, mt.HNumber AS 物料代码, mt.HName AS 物料名称, mt.HModel AS 规格型号,
  k.HBatchNo AS 批号, k.HType AS FNumber, u.HNumber AS 计量单位代码, k.HUnitID AS hunitid, u.HName AS 计量单位名称,
  '' AS 订单跟踪号, k.HPlanQty AS 计划生产数量, d.HNumber AS 生产车间代码, d.HName AS 生产车间名称,
  k.HDate AS 日期, k.HPlanBeginDate AS 计划开工日期, k.HPlanEndDate AS 计划完工日期, k.HBillNo AS 单据号,
  ps.HProcID AS hprocid, ps.HProcNo AS 工序号, pr.HNumber AS 工序代码, pr.HName AS 工序, ps.HWorkRemark AS 加工说明,
  ps.HCenterID AS HWorkCenterID, c.HNumber AS 工作中心代码, c.HName AS 工作中心,
  ps.HGroupID, g.HNumber AS 班组代码, g.HName AS 班组, ps.HSourceID, so.HNumber AS 生产资源代码, so.HName AS 生产资源,
  ps.HWorkerID, e.HNumber AS 操作工代码, e.HName AS 操作工, ps.HTimeUnit AS 时间单位,
  ps.HReadyTimes AS 准备时间, 0 AS 排队时间, 0 AS 转移时间
FROM K3.Sc_ICMOBill_K3Main k
JOIN Sc_ProcessPlanSub ps ON ps.HICMOInterID = k.HInterID
LEFT JOIN Gy_Material mt ON mt.HItemID = k.HMaterID
LEFT JOIN Gy_Unit u ON u.HItemID = k.HUnitID
LEFT JOIN Gy_Department d ON d.HItemID = k.HDeptID
LEFT JOIN Gy_Process pr ON pr.HItemID = ps.HProcID
LEFT JOIN Gy_WorkCenter c ON c.HItemID = ps.HCenterID
LEFT JOIN Gy_Group g ON g.HItemID = ps.HGroupID
LEFT JOIN Gy_Source so ON so.HItemID = ps.HSourceID
LEFT JOIN Gy_Employee e ON e.HItemID = ps.HWorkerID;
