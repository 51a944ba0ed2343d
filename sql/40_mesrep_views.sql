-- Views of the MES reports and the stock-bill queries (生产入库单查询, 生产领料单查询, 库存台账单查询).
SET NAMES utf8mb4;

-- The production stock bills (Sc_ICMOReportBill: 生产入库 '2', 生产领料 '24'), one row an entry.
CREATE VIEW h_v_SC_StockBillList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, m.HBillType, s.HMaterID,
  CASE m.HBillType WHEN '2' THEN '生产入库' WHEN '24' THEN '生产领料' ELSE m.HBillType END AS 单据类型,
  m.HBillNo AS 单据号, CAST(m.HDate AS DATE) AS 日期, s.HICMOInterID, s.HICMOEntryID, s.HICMOBillNo AS 任务单号,
  mt.HNumber AS 物料代码, mt.HName AS 物料名称, mt.HModel AS 规格型号, u.HName AS 单位,
  s.HQty AS 数量, w.HName AS 仓库, s.HBatchNo AS 批号, s.HBarCode AS 条码, d.HName AS 部门,
  s.HRemark AS 备注, m.HMaker AS 制单人, m.HMakeDate AS 制单日期, m.HChecker AS 审核人, m.HCheckDate AS 审核日期,
  m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人
FROM Sc_ICMOReportBillMain m
JOIN Sc_ICMOReportBillSub s ON s.HInterID = m.HInterID
LEFT JOIN Gy_Material mt ON mt.HItemID = s.HMaterID
LEFT JOIN Gy_Unit u ON u.HItemID = mt.HUnitID
LEFT JOIN Gy_Warehouse w ON w.HItemID = s.HWHID
LEFT JOIN Gy_Department d ON d.HItemID = m.HDeptID;

CREATE VIEW h_v_SC_INSTOCKBillQuery AS SELECT * FROM h_v_SC_StockBillList WHERE HBillType = '2';
CREATE VIEW h_v_SC_PICKMTRLBillQuery AS SELECT * FROM h_v_SC_StockBillList WHERE HBillType = '24';

-- The stock ledger: the bills not voided, receipts in and issues out; 数量 is the change of stock.
CREATE VIEW h_v_SC_KCTZBillQuery AS
SELECT hmainid, hsubid, 单据类型, 单据号, 日期, 任务单号, 物料代码, 物料名称, 规格型号, 单位, 仓库, 批号,
  IF(HBillType = '24', 0, 数量) AS 收入数量, IF(HBillType = '24', 数量, 0) AS 发出数量,
  IF(HBillType = '24', -数量, 数量) AS 数量, 备注, 制单人, 审核人
FROM h_v_SC_StockBillList WHERE 作废人 = '';

-- Flow card entries (processes) of the cards not voided, with the product and the process:
-- HProcSeq numbers a card's processes by 工序号 from 1, HProcCount is how many it has.
CREATE VIEW h_v_MES_ProcExchEntry AS
SELECT m.HInterID, s.HEntryID, m.HBillNo, m.HOrderProcNO, m.HICMOInterID, m.HICMOEntryID, m.HICMOBillNo,
  m.HMaterID, m.HQty, s.HProcNo, s.HProcID, IFNULL(p.HName, s.HProcID) AS HProcName,
  mt.HNumber AS HMaterNumber, mt.HName AS HMaterName, mt.HModel, c.HName AS HCenterName,
  ROW_NUMBER() OVER (PARTITION BY m.HInterID ORDER BY s.HProcNo, s.HEntryID) AS HProcSeq,
  COUNT(*) OVER (PARTITION BY m.HInterID) AS HProcCount
FROM Sc_ProcessExchangeBillMain m
JOIN Sc_ProcessExchangeBillSub s ON s.HInterID = m.HInterID
LEFT JOIN Gy_Material mt ON mt.HItemID = m.HMaterID
LEFT JOIN Gy_Process p ON p.HItemID = s.HProcID
LEFT JOIN Gy_WorkCenter c ON c.HItemID = s.HCenterID
WHERE m.HDeleteMan = '';
