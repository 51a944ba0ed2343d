-- Views of the station bills: 进站 (3790) and 委外发出 (3792) in Sc_StationInBillMain, 出站 (3791)
SET NAMES utf8mb4;
-- and 委外接收 (3793) in Sc_StationOutBillMain. One row a bill (hsubid 0). The flow card entry the bill
-- was scanned at (HProcExchInterID/HProcExchEntryID) gives 订单跟踪号, 工序号 and 工作中心.

-- 进站扫描列表
CREATE VIEW h_v_MES_StationInBillList AS
SELECT m.HInterID AS hmainid, 0 AS hsubid, m.HBillType AS hbilltype,
  m.HBillNo AS 单据号, CAST(m.HDate AS DATE) AS 日期, m.HStationInTime AS 进站时间,
  m.HProcExchBillNo AS 流转卡号, m.HICMOBillNo AS 任务单号, pm.HOrderProcNO AS 订单跟踪号,
  m.HMaterID, mt.HNumber AS 产品代码, mt.HName AS 产品名称, mt.HModel AS 规格型号,
  ps.HProcNo AS 工序号, pr.HNumber AS 工序代码, pr.HName AS 工序,
  c.HNumber AS 工作中心代码, c.HName AS 工作中心,
  g.HName AS 生产班组, so.HName AS 生产资源, e.HName AS 操作员, d.HName AS 部门,
  m.HICMOQty AS 任务单数量, m.HPlanQty AS 计划数量, m.HBarCode AS 条码, m.HReportType AS 汇报类型,
  m.HRemark AS 备注, m.HMaker AS 制单人, m.HMakeDate AS 制单日期, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人
FROM Sc_StationInBillMain m
LEFT JOIN Sc_ProcessExchangeBillMain pm ON pm.HInterID = m.HProcExchInterID
LEFT JOIN Sc_ProcessExchangeBillSub ps ON ps.HInterID = m.HProcExchInterID AND ps.HEntryID = m.HProcExchEntryID
LEFT JOIN Gy_Material mt ON mt.HItemID = m.HMaterID
LEFT JOIN Gy_Process pr ON pr.HItemID = m.HProcID
LEFT JOIN Gy_WorkCenter c ON c.HItemID = ps.HCenterID
LEFT JOIN Gy_Group g ON g.HItemID = m.HGroupID
LEFT JOIN Gy_Source so ON so.HItemID = m.HSourceID
LEFT JOIN Gy_Employee e ON e.HItemID = m.HEmpID
LEFT JOIN Gy_Department d ON d.HItemID = m.HDeptID
WHERE m.HBillType = '3790';

-- 出站扫描列表 (also the packing bill's source rows: 3791 bills by hmainid/hsubid)
CREATE VIEW h_v_MES_StationOutBillList AS
SELECT m.HInterID AS hmainid, 0 AS hsubid, m.HBillType AS 单据类型, 0 AS 选择,
  m.HBillNo AS 单据号, CAST(m.HDate AS DATE) AS 日期, m.HStationOutTime AS 出站时间,
  m.HProcExchBillNo AS 流转卡号, m.HICMOBillNo AS 任务单号, pm.HOrderProcNO AS 订单跟踪号,
  m.HMaterID, mt.HNumber AS 产品代码, mt.HName AS 产品名称, mt.HModel AS 规格型号,
  mt.HUnitID, u.HNumber AS 计量单位代码, u.HName AS 计量单位,
  ps.HProcNo AS 工序号, pr.HNumber AS 工序代码, pr.HName AS 工序,
  c.HNumber AS 工作中心代码, c.HName AS 工作中心,
  m.HQty AS 数量, m.HPieceQty AS 计件数量, m.HDSQty AS DS数量, m.HWasterQty AS 报废数量, m.HBadPNL AS 不良PNL数,
  m.HChongQty AS 冲次, m.HPriceRate AS 计价系数, m.HBarCode AS 客户条码,
  m.HSourceID, so.HNumber AS 生产资源代码, so.HName AS 生产资源,
  m.HEmpID, e.HNumber AS 操作员代码, e.HName AS 操作员,
  m.HGroupID, g.HNumber AS 生产班组代码, g.HName AS 生产班组, qc.HName AS 检验员,
  m.HRemark AS 表头备注, m.HMaker AS 制单人, m.HMakeDate AS 制单日期, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人
FROM Sc_StationOutBillMain m
LEFT JOIN Sc_ProcessExchangeBillMain pm ON pm.HInterID = m.HProcExchInterID
LEFT JOIN Sc_ProcessExchangeBillSub ps ON ps.HInterID = m.HProcExchInterID AND ps.HEntryID = m.HProcExchEntryID
LEFT JOIN Gy_Material mt ON mt.HItemID = m.HMaterID
LEFT JOIN Gy_Unit u ON u.HItemID = mt.HUnitID
LEFT JOIN Gy_Process pr ON pr.HItemID = m.HProcID
LEFT JOIN Gy_WorkCenter c ON c.HItemID = ps.HCenterID
LEFT JOIN Gy_Source so ON so.HItemID = m.HSourceID
LEFT JOIN Gy_Employee e ON e.HItemID = m.HEmpID
LEFT JOIN Gy_Group g ON g.HItemID = m.HGroupID
LEFT JOIN Gy_Employee qc ON qc.HItemID = m.HQCCheckID
WHERE m.HBillType = '3791';

-- 委外发出列表: 已接收合格PNL数 sums the 委外接收 bills of the same flow card entry
CREATE VIEW h_v_MES_StationEntrustInBillList AS
SELECT m.HInterID AS hmainid, 0 AS hsubid,
  m.HBillNo AS 单据号, CAST(m.HDate AS DATE) AS 日期, m.HInnerBillNo AS 送货单号, '' AS 是否打印,
  m.HSupID, sp.HNumber AS 供应商代码, sp.HName AS 供应商,
  m.HProcExchBillNo AS 流转卡号, m.HICMOBillNo AS 任务单号, pm.HOrderProcNO AS 订单跟踪号,
  m.HMaterID, mt.HNumber AS 产品代码, mt.HName AS 产品名称, mt.HModel AS 规格型号,
  ps.HProcNo AS 工序号, pr.HName AS 工序, m.HQty AS 发出数量, m.HPNL AS 发出PNL数,
  IFNULL((SELECT SUM(o.HPNL) FROM Sc_StationOutBillMain o WHERE o.HBillType = '3793'
    AND o.HProcExchInterID = m.HProcExchInterID AND o.HProcExchEntryID = m.HProcExchEntryID), 0) AS 已接收合格PNL数,
  m.HRemark AS 备注, m.HMaker AS 制单人, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人
FROM Sc_StationInBillMain m
LEFT JOIN Sc_ProcessExchangeBillMain pm ON pm.HInterID = m.HProcExchInterID
LEFT JOIN Sc_ProcessExchangeBillSub ps ON ps.HInterID = m.HProcExchInterID AND ps.HEntryID = m.HProcExchEntryID
LEFT JOIN Gy_Supplier sp ON sp.HItemID = m.HSupID
LEFT JOIN Gy_Material mt ON mt.HItemID = m.HMaterID
LEFT JOIN Gy_Process pr ON pr.HItemID = m.HProcID
WHERE m.HBillType = '3792';

-- 委外接收列表
CREATE VIEW h_v_MES_StationEntrustOutBillList AS
SELECT m.HInterID AS hmainid, 0 AS hsubid,
  m.HBillNo AS 单据号, CAST(m.HDate AS DATE) AS 日期, '' AS 是否打印,
  m.HSupID, sp.HNumber AS 供应商代码, sp.HName AS 供应商,
  m.HProcExchBillNo AS 流转卡号, m.HICMOBillNo AS 任务单号, pm.HOrderProcNO AS 订单跟踪号,
  m.HMaterID, mt.HNumber AS 产品代码, mt.HName AS 产品名称, mt.HModel AS 规格型号,
  ps.HProcNo AS 工序号, pr.HName AS 工序, m.HQty AS 合格数量, m.HPNL AS 合格PNL数,
  m.HRemark AS 备注, m.HMaker AS 制单人, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人
FROM Sc_StationOutBillMain m
LEFT JOIN Sc_ProcessExchangeBillMain pm ON pm.HInterID = m.HProcExchInterID
LEFT JOIN Sc_ProcessExchangeBillSub ps ON ps.HInterID = m.HProcExchInterID AND ps.HEntryID = m.HProcExchEntryID
LEFT JOIN Gy_Supplier sp ON sp.HItemID = m.HSupID
LEFT JOIN Gy_Material mt ON mt.HItemID = m.HMaterID
LEFT JOIN Gy_Process pr ON pr.HItemID = m.HProcID
WHERE m.HBillType = '3793';
