-- The nonconforming-product review bill's list and query views (QC_NoPassProdCheckBillList,
-- QC_NoPassProdCheckBillQuery). h_v_Cg_POOrderBillList, which the QC screens name, is only the
-- name of a returned table there, never queried, so it has no view.
SET NAMES utf8mb4;

-- One row a line of a bill; the list's quick filter reads 流转卡号.
CREATE VIEW h_v_QC_NoPassProdCheckBillList AS
SELECT m.HInterID AS hmainid, IFNULL(s.HEntryID, 0) AS hsubid, m.HBillNo AS 单据号, DATE(m.HDate) AS 日期,
  m.HProcExchBillNo AS 流转卡号, m.HICMOBillNo AS 生产订单号, m.HOrderProcNo AS 订单跟踪号,
  mt.HNumber AS 产品代码, mt.HName AS 产品名称, mt.HModel AS 规格型号, p.HName AS 工序, w.HName AS 工作中心,
  m.HGroupName AS 班次, m.HBadQty AS 总不良数量, br.HName AS 不良原因, s.HBadQty AS 不良数量,
  s.HEmpName AS 责任人, s.HSQProcName AS 申请工序, s.HZRProcName AS 责任工序, s.HPSProcName AS 评审工序,
  r.HName AS 判定结果, s.HMRBChecker AS 不良确认人, m.HCheckerResult AS 判定结论, m.HNote AS 评审意见,
  m.HRemark AS 备注, m.HMaker AS 制单人, m.HMakeDate AS 制单日期, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人
FROM QC_NoPassProdCheckBillMain m
LEFT JOIN QC_NoPassProdCheckBillSub s ON s.HInterID = m.HInterID
LEFT JOIN Gy_Material mt ON mt.HItemID = m.HMaterID
LEFT JOIN Gy_Process p ON p.HItemID = m.HProcID
LEFT JOIN Gy_WorkCenter w ON w.HItemID = m.HWorkCenterID
LEFT JOIN Gy_BadReason br ON br.HItemID = s.HBadReasonID
LEFT JOIN Gy_QCResult r ON r.HItemID = s.HQCResultID;

-- One row a bill. The bill keeps no business partner: 供应商 is there, blank, for the screen's
-- 往来单位 filter.
CREATE VIEW h_v_QC_NoPassProdCheckBillQuery AS
SELECT m.HInterID AS hmainid, 0 AS hsubid, m.HBillNo AS 单据号, DATE(m.HDate) AS 日期,
  m.HProcExchBillNo AS 流转卡号, m.HICMOBillNo AS 生产订单号, m.HOrderProcNo AS 订单跟踪号,
  mt.HNumber AS 产品代码, mt.HName AS 产品名称, mt.HModel AS 规格型号, p.HName AS 工序, w.HName AS 工作中心,
  m.HGroupName AS 班次, '' AS 供应商, m.HProcExchQty AS 流转卡数量, m.HBadQty AS 不良数量,
  m.HCheckerResult AS 判定结论, m.HNote AS 评审意见, m.HRemark AS 备注,
  CASE WHEN m.HChecker <> '' THEN '审核' ELSE '未审核' END AS 审核状态,
  CASE WHEN m.HCloseMan <> '' THEN '是' ELSE '否' END AS 关闭状态,
  m.HMaker AS 制单人, m.HMakeDate AS 制单日期, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人
FROM QC_NoPassProdCheckBillMain m
LEFT JOIN Gy_Material mt ON mt.HItemID = m.HMaterID
LEFT JOIN Gy_Process p ON p.HItemID = m.HProcID
LEFT JOIN Gy_WorkCenter w ON w.HItemID = m.HWorkCenterID;

-- The lines of one bill (HMainID), shown under the query's bill rows.
CREATE VIEW h_v_QC_NoPassProdCheckBillQuerySub AS
SELECT s.HInterID AS HMainID, s.HEntryID AS hsubid, br.HNumber AS 不良原因代码, br.HName AS 不良原因,
  s.HBadQty AS 不良数量, s.HBadPCSQty AS 报废数量, s.HEmpName AS 责任人, s.HSQProcName AS 申请工序,
  s.HZRProcName AS 责任工序, s.HPSProcName AS 评审工序, r.HName AS 判定结果, s.HMRBChecker AS 不良确认人,
  s.HDisposeNote AS 处理意见, s.HPunishmentBillNo AS 处罚单号, s.HRemark AS 备注
FROM QC_NoPassProdCheckBillSub s
LEFT JOIN Gy_BadReason br ON br.HItemID = s.HBadReasonID
LEFT JOIN Gy_QCResult r ON r.HItemID = s.HQCResultID;
