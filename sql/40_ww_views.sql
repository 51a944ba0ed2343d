-- 委外加工单 (WW_EntrustWorkOrderBill, 1602): its list, its query (a row a bill, and the bill's lines)
-- and the outsourced flow-card processes it is ordered from (加载).
SET NAMES utf8mb4;

-- 委外加工单列表: one row a bill entry; also the query screen's lines.
CREATE VIEW h_v_WW_EntrustWorkOrderBillList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, m.HBillNo AS 单据号, m.HDate AS 日期, m.HBillType,
  m.HOrderProcNO AS 订单跟踪号, m.HSupID, sp.HName AS 外协供应商, m.HDeptID, d.HName AS 申请部门,
  s.HSourceBillNo AS 流转卡号, s.HOrderBillNo AS 订单号,
  s.HMaterID, p.HNumber AS 产品代码, p.HName AS 产品名称, p.HModel AS 规格型号,
  s.HMaterLenModel AS 料件尺寸, s.HLeftMater AS 发料尺寸, s.HMaterQty AS `数量（张）`,
  s.HQty AS 生产数量, s.HEntrustType AS 委外加工类型, s.HProcID, pr.HName AS 工序, s.HNextProcName AS 下道工序,
  s.HPrice AS 单价, s.HQty * s.HPrice AS 金额, s.HOutQty AS 实发数量, s.HInQty AS 回厂数量,
  s.HInDate AS 回厂时间, s.HBackSupDate AS 供应商回复日期, s.HWorkProcFlow AS 产品工艺, s.HRemark AS 备注,
  s.HSourceBillType AS 源单类型, m.HRemark AS 表头备注, m.HPrintQty AS 打印次数,
  m.HMaker AS 制单人, m.HMakeDate AS 制单日期, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HCloseDate AS 关闭日期, m.HDeleteMan AS 作废人, m.HDeleteDate AS 作废日期
FROM WW_EntrustWorkOrderBillMain m
JOIN WW_EntrustWorkOrderBillSub s ON s.HInterID = m.HInterID
LEFT JOIN Gy_Supplier sp ON sp.HItemID = m.HSupID
LEFT JOIN Gy_Department d ON d.HItemID = m.HDeptID
LEFT JOIN Gy_Material p ON p.HItemID = s.HMaterID
LEFT JOIN Gy_Process pr ON pr.HItemID = s.HProcID;

CREATE VIEW h_v_WW_EntrustWorkOrderBillQuerySub AS
SELECT * FROM h_v_WW_EntrustWorkOrderBillList;

-- 委外加工单查询: one row a bill (hsubid 0); the lines' cards and products joined, so the quick query
-- finds a bill by any of them; 单据金额 the sum of the lines' 生产数量 x 单价.
CREATE VIEW h_v_WW_EntrustWorkOrderBillQuery AS
SELECT m.HInterID AS hmainid, 0 AS hsubid, m.HBillNo AS 单据号, m.HDate AS 日期, m.HBillType,
  m.HOrderProcNO AS 订单跟踪号, sp.HName AS 外协供应商, d.HName AS 申请部门,
  l.流转卡号, l.产品代码, l.产品名称, l.生产数量, l.单据金额,
  IF(m.HChecker = '', '未审核', '审核') AS 审核状态, IF(m.HCloseMan = '', '否', '是') AS 关闭状态,
  m.HRemark AS 表头备注, m.HPrintQty AS 打印次数,
  m.HMaker AS 制单人, m.HMakeDate AS 制单日期, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HCloseDate AS 关闭日期, m.HDeleteMan AS 作废人, m.HDeleteDate AS 作废日期
FROM WW_EntrustWorkOrderBillMain m
JOIN (SELECT hmainid, GROUP_CONCAT(DISTINCT 流转卡号) AS 流转卡号, GROUP_CONCAT(DISTINCT 产品代码) AS 产品代码,
    GROUP_CONCAT(DISTINCT 产品名称) AS 产品名称, SUM(生产数量) AS 生产数量, SUM(金额) AS 单据金额
  FROM h_v_WW_EntrustWorkOrderBillList GROUP BY hmainid) l ON l.hmainid = m.HInterID
LEFT JOIN Gy_Supplier sp ON sp.HItemID = m.HSupID
LEFT JOIN Gy_Department d ON d.HItemID = m.HDeptID;

-- 加载 (selector Cls_S_WW_EntrustWorkOrderBill, 9988): the outsourced processes of the open flow cards
-- not yet all ordered (HRelationQty_WWOrder, written back by h_p_SC_ProcExchBillDateBack); 生产数量 is
-- what is left to order, 下料尺寸 the model of the card's main material, 工艺流程 the card's processes.
CREATE VIEW h_v_WW_EntrustWorkOrderBill_Source AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, '9988' AS HBillType, m.HBillNo AS 单据号,
  m.HOrderProcNO AS 订单跟踪号, mm.HModel AS 下料尺寸, s.HQty AS `数量（张）`,
  m.HMaterID, p.HNumber AS 料号, p.HName AS 名称, p.HModel AS 规格型号,
  s.HQty - s.HRelationQty_WWOrder AS 生产数量, s.HProcNo AS 工序号, s.HProcID, pr.HName AS 委外加工类型,
  (SELECT np.HName FROM Sc_ProcessExchangeBillSub n JOIN Gy_Process np ON np.HItemID = n.HProcID
    WHERE n.HInterID = s.HInterID AND n.HProcNo > s.HProcNo ORDER BY n.HProcNo LIMIT 1) AS 下道工序,
  (SELECT GROUP_CONCAT(fp.HName ORDER BY f.HProcNo SEPARATOR '-') FROM Sc_ProcessExchangeBillSub f
    JOIN Gy_Process fp ON fp.HItemID = f.HProcID WHERE f.HInterID = s.HInterID) AS 工艺流程
FROM Sc_ProcessExchangeBillMain m
JOIN Sc_ProcessExchangeBillSub s ON s.HInterID = m.HInterID
LEFT JOIN Gy_Material p ON p.HItemID = m.HMaterID
LEFT JOIN Gy_Material mm ON mm.HItemID = m.HMainMaterID
LEFT JOIN Gy_Process pr ON pr.HItemID = s.HProcID
WHERE s.HSupFlag = 1 AND s.HCloseType = 0 AND m.HCloseMan = '' AND m.HDeleteMan = ''
  AND s.HQty > s.HRelationQty_WWOrder;
