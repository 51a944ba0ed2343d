-- Procedures of the MES reports: work in process, task order closing, flow tracking and its rates,
-- stock-bill anomalies, the stock ledger and the barcode trace. Text conditions match any part of the
-- value ('' for all).
SET NAMES utf8mb4;
DELIMITER //

-- tmp_mes_wip: what the station bills (voided ones left out) moved at each flow card entry
-- (HInterID/HEntryID, a process of the card) up to p_EDate. Received: 进站 (3790) and 委外发出 (3792)
-- bills of Sc_StationInBillMain, their HQty, else their planned HPlanQty; completed: 出站 (3791) and
-- 委外接收 (3793) bills of Sc_StationOutBillMain, their HQty; scrapped: their HWasterQty. HBeginQty is
-- what was in process before p_BDate; HInQty, HOutQty, HWasteQty the movements from p_BDate on;
-- HEndQty what is in process at p_EDate; HInDate the first receipt, HOutDate the last completion;
-- HSupID the supplier of its outsourcing bills.
CREATE PROCEDURE h_p_MES_WIPFill(IN p_BDate DATE, IN p_EDate DATE)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_mes_wip;
  CREATE TEMPORARY TABLE tmp_mes_wip AS
  SELECT HInterID, HEntryID, SUM(IF(HDay < p_BDate, HIn - HOut - HWaste, 0)) AS HBeginQty,
    SUM(IF(HDay < p_BDate, 0, HIn)) AS HInQty, SUM(IF(HDay < p_BDate, 0, HOut)) AS HOutQty,
    SUM(IF(HDay < p_BDate, 0, HWaste)) AS HWasteQty, SUM(HIn - HOut - HWaste) AS HEndQty,
    MIN(IF(HIn <> 0, HDay, NULL)) AS HInDate, MAX(IF(HOut + HWaste <> 0, HDay, NULL)) AS HOutDate, MAX(HSupID) AS HSupID
  FROM (
    SELECT HProcExchInterID AS HInterID, HProcExchEntryID AS HEntryID, CAST(HDate AS DATE) AS HDay,
      IF(HQty <> 0, HQty, HPlanQty) AS HIn, 0 AS HOut, 0 AS HWaste, HSupID
    FROM Sc_StationInBillMain WHERE HDeleteMan = ''
    UNION ALL
    SELECT HProcExchInterID, HProcExchEntryID, CAST(HDate AS DATE), 0, HQty, HWasterQty, HSupID
    FROM Sc_StationOutBillMain WHERE HDeleteMan = ''
  ) f
  WHERE HDay <= p_EDate
  GROUP BY HInterID, HEntryID;
END //

-- The columns of a report by process name, from the rows of tmp_mes_rate (HProcName, HProcNo): one a
-- name, in the order of 工序号, p_Expr with # standing for the quoted name; each after a comma.
CREATE PROCEDURE h_p_MES_ProcCols(IN p_Expr TEXT, OUT p_Cols TEXT)
BEGIN
  SELECT GROUP_CONCAT(CONCAT(REPLACE(p_Expr, '#', QUOTE(HProcName)), ' AS `', REPLACE(HProcName, '`', '``'), '`')
    ORDER BY HProcNo, HProcName SEPARATOR ', ') INTO p_Cols
  FROM (SELECT HProcName, MIN(HProcNo) AS HProcNo FROM tmp_mes_rate WHERE HProcName IS NOT NULL GROUP BY HProcName) x;
  SET p_Cols = IFNULL(CONCAT(', ', p_Cols), '');
END //

-- 生产订单结案报表: task orders (not voided) dated p_BDate..p_EDate: planned, on flow cards, completed
-- (out of their cards' last process), received (生产入库单); 结案状态 'WMS结案' once the receipts cover
-- the planned quantity. p_Status: '全部' (or '') all, else that state.
CREATE PROCEDURE h_p_MES_ICMOBillStatusReport(IN p_BDate DATE, IN p_EDate DATE, IN p_ICMOBillNo VARCHAR(100),
  IN p_ProcExchBillNo VARCHAR(100), IN p_Status VARCHAR(20))
BEGIN
  CALL h_p_MES_WIPFill('1900-01-01', '9999-12-31');
  DROP TEMPORARY TABLE IF EXISTS tmp_mes_done;
  CREATE TEMPORARY TABLE tmp_mes_done AS
    SELECT e.HICMOInterID, SUM(w.HOutQty) AS HQty FROM h_v_MES_ProcExchEntry e
    JOIN tmp_mes_wip w ON w.HInterID = e.HInterID AND w.HEntryID = e.HEntryID
    WHERE e.HProcSeq = e.HProcCount GROUP BY e.HICMOInterID;
  SELECT * FROM (
    SELECT o.HInterID AS hmainid, o.HBillNo AS 生产订单号, CAST(o.HDate AS DATE) AS 日期, o.HOrderProcNo AS 订单跟踪号,
      mt.HNumber AS 产品代码, mt.HName AS 产品名称, mt.HModel AS 规格型号, o.HPlanQty AS 计划数量,
      IFNULL((SELECT SUM(c.HQty) FROM Sc_ProcessExchangeBillMain c WHERE c.HICMOInterID = o.HInterID AND c.HDeleteMan = ''), 0) AS 流转卡数量,
      IFNULL(d.HQty, 0) AS 完工数量, IFNULL(r.HQty, 0) AS 入库数量, o.HPlanQty - IFNULL(r.HQty, 0) AS 未入库数量,
      IF(o.HPlanQty > 0 AND IFNULL(r.HQty, 0) >= o.HPlanQty, 'WMS结案', '未结案') AS 结案状态,
      o.HCloseMan AS 关闭人, o.HCloseDate AS 关闭日期
    FROM Sc_ICMOBillMain o
    LEFT JOIN Gy_Material mt ON mt.HItemID = o.HMaterID
    LEFT JOIN tmp_mes_done d ON d.HICMOInterID = o.HInterID
    LEFT JOIN (SELECT s.HICMOInterID, SUM(s.HQty) AS HQty FROM Sc_ICMOReportBillSub s
      JOIN Sc_ICMOReportBillMain m ON m.HInterID = s.HInterID WHERE m.HBillType = '2' AND m.HDeleteMan = ''
      GROUP BY s.HICMOInterID) r ON r.HICMOInterID = o.HInterID
    WHERE o.HDeleteMan = '' AND CAST(o.HDate AS DATE) BETWEEN p_BDate AND p_EDate
      AND o.HBillNo LIKE CONCAT('%', p_ICMOBillNo, '%')
      AND (p_ProcExchBillNo = '' OR EXISTS (SELECT 1 FROM Sc_ProcessExchangeBillMain c WHERE c.HICMOInterID = o.HInterID
        AND c.HDeleteMan = '' AND c.HBillNo LIKE CONCAT('%', p_ProcExchBillNo, '%')))
  ) t
  WHERE p_Status IN ('', '全部') OR 结案状态 = p_Status
  ORDER BY 日期, 生产订单号;
END //

-- 工序在制品报表: what is in process now, by task order (rows) and process (columns), with its total.
CREATE PROCEDURE h_p_MES_ProdWIPTotalHorizontalReport()
BEGIN
  DECLARE v_Cols TEXT;
  CALL h_p_MES_WIPFill('1900-01-01', '9999-12-31');
  DROP TEMPORARY TABLE IF EXISTS tmp_mes_rate;
  CREATE TEMPORARY TABLE tmp_mes_rate AS
    SELECT e.HICMOInterID, e.HICMOBillNo, e.HOrderProcNO, e.HMaterID, e.HProcName, e.HProcNo, w.HEndQty AS HDoneQty
    FROM h_v_MES_ProcExchEntry e JOIN tmp_mes_wip w ON w.HInterID = e.HInterID AND w.HEntryID = e.HEntryID
    WHERE w.HEndQty <> 0;
  CALL h_p_MES_ProcCols('SUM(IF(r.HProcName <=> #, r.HDoneQty, NULL))', v_Cols);
  SET @sSql = CONCAT('SELECT r.HOrderProcNO AS 订单跟踪号, r.HICMOBillNo AS 任务单号, mt.HNumber AS 产品代码, ',
    'mt.HName AS 产品名称, mt.HModel AS 规格型号', v_Cols, ', SUM(r.HDoneQty) AS 合计 FROM tmp_mes_rate r ',
    'LEFT JOIN Gy_Material mt ON mt.HItemID = r.HMaterID GROUP BY r.HICMOInterID, r.HICMOBillNo, r.HOrderProcNO, ',
    'r.HMaterID, mt.HNumber, mt.HName, mt.HModel ORDER BY r.HOrderProcNO, r.HICMOBillNo');
  PREPARE oStmt FROM @sSql;
  EXECUTE oStmt;
  DEALLOCATE PREPARE oStmt;
END //

-- 出入库单异常报表: the stock-bill entries (not voided) that do not agree with their task order: no such
-- order, or (a receipt) another product than the order's, or receipts of the order beyond its plan.
CREATE PROCEDURE h_p_MES_StockBillDiffReport(IN p_ICMOBillNo VARCHAR(100), IN p_MaterNumber VARCHAR(100),
  IN p_BillNo VARCHAR(100))
BEGIN
  SELECT * FROM (
    SELECT b.单据类型, b.单据号, b.日期, b.任务单号, b.物料代码, b.物料名称, b.规格型号, b.数量,
      om.HNumber AS 订单产品代码, o.HPlanQty AS 订单计划数量, r.HQty AS 订单入库数量,
      CASE WHEN o.HInterID IS NULL THEN '无对应生产订单'
        WHEN b.HBillType = '2' AND b.HMaterID <> o.HMaterID THEN '产品与生产订单不符'
        WHEN b.HBillType = '2' AND r.HQty > o.HPlanQty THEN '入库数量超过订单计划数量' END AS 异常原因,
      b.hmainid, b.hsubid
    FROM h_v_SC_StockBillList b
    LEFT JOIN Sc_ICMOBillMain o ON o.HInterID = b.HICMOInterID AND o.HDeleteMan = ''
    LEFT JOIN Gy_Material om ON om.HItemID = o.HMaterID
    LEFT JOIN (SELECT HICMOInterID, SUM(数量) AS HQty FROM h_v_SC_StockBillList WHERE HBillType = '2' AND 作废人 = ''
      GROUP BY HICMOInterID) r ON r.HICMOInterID = b.HICMOInterID
    WHERE b.作废人 = '' AND IFNULL(b.任务单号, '') LIKE CONCAT('%', p_ICMOBillNo, '%')
      AND IFNULL(b.物料代码, '') LIKE CONCAT('%', p_MaterNumber, '%') AND b.单据号 LIKE CONCAT('%', p_BillNo, '%')
  ) t
  WHERE 异常原因 IS NOT NULL
  ORDER BY 单据号, hsubid;
END //

-- 在制品结存报表: per flow card process, for the calendar month p_Period of p_Year: in process at its
-- start, received, completed and scrapped in it, in process at its end.
CREATE PROCEDURE h_p_MES_WIPGoodsReport(IN p_Year INT, IN p_Period INT, IN p_WorkCenter VARCHAR(100),
  IN p_ProcExchBillNo VARCHAR(100), IN p_OrderProcNo VARCHAR(100), IN p_MaterNumber VARCHAR(100))
BEGIN
  DECLARE v_BDate DATE DEFAULT MAKEDATE(p_Year, 1) + INTERVAL (p_Period - 1) MONTH;
  CALL h_p_MES_WIPFill(v_BDate, LAST_DAY(v_BDate));
  SELECT e.HBillNo AS 流转卡号, e.HOrderProcNO AS 订单跟踪号, e.HICMOBillNo AS 任务单号, e.HMaterNumber AS 产品代码,
    e.HMaterName AS 产品名称, e.HModel AS 规格型号, e.HProcNo AS 工序号, e.HProcName AS 工序, e.HCenterName AS 工作中心,
    w.HBeginQty AS 期初数量, w.HInQty AS 本期投入数量, w.HOutQty AS 本期完工数量, w.HWasteQty AS 本期报废数量,
    w.HEndQty AS 期末数量
  FROM tmp_mes_wip w JOIN h_v_MES_ProcExchEntry e ON e.HInterID = w.HInterID AND e.HEntryID = w.HEntryID
  WHERE (w.HBeginQty <> 0 OR w.HInQty <> 0 OR w.HOutQty <> 0 OR w.HWasteQty <> 0)
    AND IFNULL(e.HCenterName, '') LIKE CONCAT('%', p_WorkCenter, '%') AND e.HBillNo LIKE CONCAT('%', p_ProcExchBillNo, '%')
    AND e.HOrderProcNO LIKE CONCAT('%', p_OrderProcNo, '%') AND IFNULL(e.HMaterNumber, '') LIKE CONCAT('%', p_MaterNumber, '%')
  ORDER BY e.HBillNo, e.HProcNo;
END //

-- 在制品报表: per flow card process, what is in process at the end of p_Date, with what was received,
-- completed and scrapped there, the supplier (outsourced processes) and the days since it came in.
CREATE PROCEDURE h_p_MES_WIPProcReport_New(IN p_Date DATE, IN p_WorkCenter VARCHAR(100), IN p_SupName VARCHAR(100),
  IN p_ProcExchBillNo VARCHAR(100), IN p_OrderProcNo VARCHAR(100), IN p_MaterNumber VARCHAR(100))
BEGIN
  CALL h_p_MES_WIPFill('1900-01-01', p_Date);
  SELECT e.HBillNo AS 流转卡号, e.HOrderProcNO AS 订单跟踪号, e.HICMOBillNo AS 任务单号, e.HMaterNumber AS 产品代码,
    e.HMaterName AS 产品名称, e.HModel AS 规格型号, e.HProcNo AS 工序号, e.HProcName AS 工序, e.HCenterName AS 工作中心,
    sp.HName AS 供应商, w.HInQty AS 接收数量, w.HOutQty AS 完工数量, w.HWasteQty AS 报废数量, w.HEndQty AS 在制数量,
    w.HInDate AS 接收日期, DATEDIFF(p_Date, w.HInDate) AS 在制天数
  FROM tmp_mes_wip w JOIN h_v_MES_ProcExchEntry e ON e.HInterID = w.HInterID AND e.HEntryID = w.HEntryID
  LEFT JOIN Gy_Supplier sp ON sp.HItemID = w.HSupID
  WHERE w.HEndQty <> 0 AND IFNULL(e.HCenterName, '') LIKE CONCAT('%', p_WorkCenter, '%')
    AND IFNULL(sp.HName, '') LIKE CONCAT('%', p_SupName, '%') AND e.HBillNo LIKE CONCAT('%', p_ProcExchBillNo, '%')
    AND e.HOrderProcNO LIKE CONCAT('%', p_OrderProcNo, '%') AND IFNULL(e.HMaterNumber, '') LIKE CONCAT('%', p_MaterNumber, '%')
  ORDER BY e.HBillNo, e.HProcNo;
END //

-- 车间工序全程跟踪报表: the flow cards of an order tracking number, one a row, and for their k-th process
-- eight columns: 接收工序k (its name), 接收数量k, 完工日期k, 完工数量k, 报废数量k, 在制数量k (from the
-- station bills, blank where none moved it), 不合格日期k and 不合格数量k (不良品评审单 of the card and
-- process). A card is 完工 once its last process has completed or scrapped its quantity; p_UnFinish 'Y'
-- keeps the others only. With no card matching, no row comes back, with the columns of one process.
CREATE PROCEDURE h_p_Mes_OrderProcFlowAllReport(IN p_OrderProcNo VARCHAR(100), IN p_MaterNumber VARCHAR(100),
  IN p_UnFinish VARCHAR(10))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DECLARE v_Cols TEXT DEFAULT '';
  CALL h_p_MES_WIPFill('1900-01-01', '9999-12-31');
  DROP TEMPORARY TABLE IF EXISTS tmp_mes_flow;
  CREATE TEMPORARY TABLE tmp_mes_flow AS
    SELECT e.*, w.HInQty, w.HOutDate, w.HOutQty, w.HWasteQty, w.HEndQty, q.HBadDate, q.HBadQty
    FROM h_v_MES_ProcExchEntry e
    LEFT JOIN tmp_mes_wip w ON w.HInterID = e.HInterID AND w.HEntryID = e.HEntryID
    LEFT JOIN (SELECT HProcExchInterID, HProcID, MAX(CAST(HDate AS DATE)) AS HBadDate, SUM(HBadQty) AS HBadQty
      FROM QC_NoPassProdCheckBillMain WHERE HDeleteMan = '' GROUP BY HProcExchInterID, HProcID) q
      ON q.HProcExchInterID = e.HInterID AND q.HProcID = e.HProcID
    WHERE e.HOrderProcNO LIKE CONCAT('%', p_OrderProcNo, '%') AND IFNULL(e.HMaterNumber, '') LIKE CONCAT('%', p_MaterNumber, '%');
  SELECT IFNULL(MAX(HProcCount), 1) INTO n FROM tmp_mes_flow;
  WHILE i <= n DO
    SET v_Cols = CONCAT(v_Cols, REPLACE('MAX(IF(HProcSeq = #, HProcName, NULL)) AS 接收工序#, MAX(IF(HProcSeq = #, HInQty, NULL)) AS 接收数量#,
      MAX(IF(HProcSeq = #, HOutDate, NULL)) AS 完工日期#, MAX(IF(HProcSeq = #, HOutQty, NULL)) AS 完工数量#,
      MAX(IF(HProcSeq = #, HWasteQty, NULL)) AS 报废数量#, MAX(IF(HProcSeq = #, HEndQty, NULL)) AS 在制数量#,
      MAX(IF(HProcSeq = #, HBadDate, NULL)) AS 不合格日期#, MAX(IF(HProcSeq = #, HBadQty, NULL)) AS 不合格数量#, ', '#', i));
    SET i = i + 1;
  END WHILE;
  SET @sSql = CONCAT('SELECT HOrderProcNO AS 订单跟踪号, HICMOBillNo AS 任务单号, HBillNo AS 流转卡号, HMaterNumber AS 产品代码, ',
    'HMaterName AS 产品名称, HModel AS 规格型号, MAX(HQty) AS 计划数量, IF(MAX(HQty) > 0 AND SUM(IF(HProcSeq = HProcCount, ',
    'IFNULL(HOutQty, 0) + IFNULL(HWasteQty, 0), 0)) >= MAX(HQty), ''完工'', ''未完工'') AS 完工状态, ', v_Cols,
    'HICMOInterID, HICMOEntryID FROM tmp_mes_flow GROUP BY HInterID, HOrderProcNO, HICMOBillNo, HBillNo, HMaterNumber, ',
    'HMaterName, HModel, HICMOInterID, HICMOEntryID HAVING ', QUOTE(p_UnFinish), ' <> ''Y'' OR 完工状态 <> ''完工'' ORDER BY HBillNo');
  PREPARE oStmt FROM @sSql;
  EXECUTE oStmt;
  DEALLOCATE PREPARE oStmt;
END //

-- The rate columns of the 达成率 reports from tmp_mes_rate, one a process name: what its flow card
-- processes completed (HDoneQty) of the planned quantity (HPlanQty of the rows without a process), as a
-- percentage; blank where a row has no such process. p_Keys: the columns that make a row, p_Group their names.
CREATE PROCEDURE h_p_MES_RateReport(IN p_Keys TEXT, IN p_Group TEXT)
BEGIN
  DECLARE v_Cols TEXT;
  CALL h_p_MES_ProcCols('IF(SUM(r.HProcName <=> #) = 0, NULL, CONCAT(ROUND(100 * SUM(IF(r.HProcName <=> #, r.HDoneQty, 0)) / SUM(r.HPlanQty), 2), ''%''))', v_Cols);
  SET @sSql = CONCAT('SELECT ', p_Keys, ', SUM(r.HPlanQty) AS 计划数量', v_Cols, ' FROM tmp_mes_rate r LEFT JOIN Gy_Material mt ON mt.HItemID = r.HMaterID ',
    'LEFT JOIN Gy_Customer cu ON cu.HItemID = r.HCusID GROUP BY ', p_Group, ' ORDER BY ', p_Group);
  PREPARE oStmt FROM @sSql;
  EXECUTE oStmt;
  DEALLOCATE PREPARE oStmt;
END //

-- 车间工序全程跟踪达成率报表 (明细): per flow card of the order tracking number, each process's rate of
-- the card's quantity (station bills' completed quantity).
CREATE PROCEDURE h_p_Mes_OrderProcFlowAllReport_Rate(IN p_OrderProcNo VARCHAR(100), IN p_MaterNumber VARCHAR(100))
BEGIN
  CALL h_p_MES_WIPFill('1900-01-01', '9999-12-31');
  DROP TEMPORARY TABLE IF EXISTS tmp_mes_rate;
  CREATE TEMPORARY TABLE tmp_mes_rate AS
    SELECT e.HInterID, e.HOrderProcNO, e.HICMOBillNo, e.HBillNo, e.HICMOInterID, e.HICMOEntryID, e.HMaterID, 0 AS HCusID,
      IF(k.n = 0, NULL, e.HProcName) AS HProcName, e.HProcNo, IF(k.n = 0, 0, IFNULL(w.HOutQty, 0)) AS HDoneQty,
      IF(k.n = 0, e.HQty, 0) AS HPlanQty
    FROM h_v_MES_ProcExchEntry e JOIN (SELECT 0 AS n UNION ALL SELECT 1) k ON k.n = 1 OR e.HProcSeq = 1
    LEFT JOIN tmp_mes_wip w ON w.HInterID = e.HInterID AND w.HEntryID = e.HEntryID
    WHERE e.HOrderProcNO LIKE CONCAT('%', p_OrderProcNo, '%') AND IFNULL(e.HMaterNumber, '') LIKE CONCAT('%', p_MaterNumber, '%');
  CALL h_p_MES_RateReport('r.HICMOInterID, r.HICMOEntryID, r.HOrderProcNO AS 订单跟踪号, r.HICMOBillNo AS 任务单号, r.HBillNo AS 流转卡号, mt.HNumber AS 产品代码, mt.HName AS 产品名称, mt.HModel AS 规格型号',
    'r.HInterID, r.HICMOInterID, r.HICMOEntryID, r.HOrderProcNO, r.HICMOBillNo, r.HBillNo, mt.HNumber, mt.HName, mt.HModel');
END //

-- 车间工序全程跟踪达成率报表: per order tracking number and product of the task orders (not voided)
-- dated p_BDate..p_EDate, each process's rate of the orders' planned quantity (what the processes of
-- their flow cards completed); p_Close '结案' leaves closed orders out.
CREATE PROCEDURE h_p_Mes_OrderProcFlowAllReport_AllRateMain(IN p_OrderProcNo VARCHAR(100), IN p_MaterNumber VARCHAR(100),
  IN p_CusName VARCHAR(100), IN p_BDate DATE, IN p_EDate DATE, IN p_Close VARCHAR(10))
BEGIN
  CALL h_p_MES_WIPFill('1900-01-01', '9999-12-31');
  DROP TEMPORARY TABLE IF EXISTS tmp_mes_rate;
  CREATE TEMPORARY TABLE tmp_mes_rate AS
    SELECT o.HOrderProcNo AS HOrderProcNO, o.HMaterID, o.HCusID, e.HProcName, e.HProcNo,
      IFNULL(w.HOutQty, 0) AS HDoneQty, IF(e.HInterID IS NULL, o.HPlanQty, 0) AS HPlanQty
    FROM Sc_ICMOBillMain o
    LEFT JOIN Gy_Material mt ON mt.HItemID = o.HMaterID
    LEFT JOIN Gy_Customer cu ON cu.HItemID = o.HCusID
    JOIN (SELECT 0 AS n UNION ALL SELECT 1) k
    LEFT JOIN h_v_MES_ProcExchEntry e ON k.n = 1 AND e.HICMOInterID = o.HInterID
    LEFT JOIN tmp_mes_wip w ON w.HInterID = e.HInterID AND w.HEntryID = e.HEntryID
    WHERE o.HDeleteMan = '' AND (k.n = 0 OR e.HInterID IS NOT NULL) AND CAST(o.HDate AS DATE) BETWEEN p_BDate AND p_EDate
      AND o.HOrderProcNo LIKE CONCAT('%', p_OrderProcNo, '%') AND IFNULL(mt.HNumber, '') LIKE CONCAT('%', p_MaterNumber, '%')
      AND IFNULL(cu.HName, '') LIKE CONCAT('%', p_CusName, '%') AND (p_Close <> '结案' OR o.HCloseMan = '');
  CALL h_p_MES_RateReport('r.HOrderProcNO AS 订单跟踪号, cu.HName AS 客户, mt.HNumber AS 产品代码, mt.HName AS 产品名称, mt.HModel AS 规格型号',
    'r.HOrderProcNO, r.HMaterID, cu.HName, mt.HNumber, mt.HName, mt.HModel');
END //

-- 库存台账: the stock ledger's rows of a material (its code; '' for all) dated p_BDate..p_EDate.
CREATE PROCEDURE h_p_SC_KCTZBillQuery(IN p_MaterNumber VARCHAR(100), IN p_BDate DATE, IN p_EDate DATE)
BEGIN
  SELECT * FROM h_v_SC_KCTZBillQuery
  WHERE (p_MaterNumber = '' OR 物料代码 = p_MaterNumber) AND 日期 BETWEEN p_BDate AND p_EDate
  ORDER BY 日期, 单据号, hsubid;
END //

-- 条形码追溯报表: every bill that names the barcode, in time order: its making (Gy_BarCodeBill), the
-- station bills that scanned it and the stock bills (not voided) that received or issued it.
CREATE PROCEDURE h_p_WMS_BarCodeBackInfoReport(IN p_BarCode VARCHAR(100))
BEGIN
  SELECT t.业务类型, t.单据号, t.日期, t.流转卡号, t.任务单号, mt.HNumber AS 产品代码, mt.HName AS 产品名称,
    mt.HModel AS 规格型号, p.HName AS 工序, t.数量, t.制单人, t.HICMOInterID, t.HICMOEntryID
  FROM (
    SELECT '条码生成' AS 业务类型, HSourceBillNo AS 单据号, HMakeDate AS 日期, '' AS 流转卡号, '' AS 任务单号,
      HMaterID, 0 AS HProcID, HQty AS 数量, HMaker AS 制单人, 0 AS HICMOInterID, 0 AS HICMOEntryID
    FROM Gy_BarCodeBill WHERE HBarCode = p_BarCode
    UNION ALL
    SELECT IF(s.HBillType = '3792', '委外发出', '进站'), s.HBillNo, s.HDate, s.HProcExchBillNo, s.HICMOBillNo,
      s.HMaterID, s.HProcID, IF(s.HQty <> 0, s.HQty, s.HPlanQty), s.HMaker, s.HICMOInterID, IFNULL(c.HICMOEntryID, 0)
    FROM Sc_StationInBillMain s LEFT JOIN Sc_ProcessExchangeBillMain c ON c.HInterID = s.HProcExchInterID
    WHERE s.HBarCode = p_BarCode AND s.HDeleteMan = ''
    UNION ALL
    SELECT IF(s.HBillType = '3793', '委外接收', '出站'), s.HBillNo, s.HDate, s.HProcExchBillNo, s.HICMOBillNo,
      s.HMaterID, s.HProcID, s.HQty, s.HMaker, s.HICMOInterID, IFNULL(c.HICMOEntryID, 0)
    FROM Sc_StationOutBillMain s LEFT JOIN Sc_ProcessExchangeBillMain c ON c.HInterID = s.HProcExchInterID
    WHERE s.HBarCode = p_BarCode AND s.HDeleteMan = ''
    UNION ALL
    SELECT 单据类型, 单据号, 日期, '', 任务单号, HMaterID, 0, 数量, 制单人, HICMOInterID, HICMOEntryID
    FROM h_v_SC_StockBillList WHERE 条码 = p_BarCode AND 作废人 = ''
  ) t
  LEFT JOIN Gy_Material mt ON mt.HItemID = t.HMaterID
  LEFT JOIN Gy_Process p ON p.HItemID = t.HProcID
  ORDER BY t.日期, t.单据号;
END //

DELIMITER ;
