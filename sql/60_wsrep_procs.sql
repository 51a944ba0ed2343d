-- Procedures of the workshop reports: what the station bills record against the flow cards, by task
-- order, card, process, work center, employee, department and period.
-- 进站 bills (3790) bring a card's process its quantity (HPlanQty); 出站 bills (3791) report what passed
-- (HQty) and what was scrapped (HWasterQty). A bill takes its department, work center, process number and
-- processing price from the card entry it was scanned at. Voided bills and cards (HDeleteMan) don't count.
SET NAMES utf8mb4;
DELIMITER //

-- tmp_sc_stationqty: one row a station bill.
CREATE PROCEDURE h_p_Sc_StationQty_Fill()
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_sc_stationqty;
  CREATE TEMPORARY TABLE tmp_sc_stationqty AS
  SELECT q.HBillType, q.HInterID, q.HDate, q.HTime, q.HProcExchInterID, q.HProcExchEntryID, q.HProcExchBillNo,
    IFNULL(pm.HOrderProcNO, '') AS HOrderProcNo, IFNULL(ps.HDeptID, 0) AS HDeptID, IFNULL(ps.HCenterID, 0) AS HCenterID,
    q.HProcID, q.HMaterID, q.HEmpID, q.HInQty, q.HQty, q.HWasterQty, q.HPieceQty, q.HPriceRate, CAST(IFNULL(ps.HOutPrice, 0) AS DECIMAL(18,4)) AS HPrice
  FROM (SELECT '3790' AS HBillType, HInterID, CAST(HDate AS DATE) AS HDate, IFNULL(HStationInTime, HDate) AS HTime,
          HProcExchInterID, HProcExchEntryID, HProcExchBillNo, HProcID, HMaterID, HEmpID,
          CAST(HPlanQty AS DECIMAL(18,2)) AS HInQty, CAST(0 AS DECIMAL(18,2)) AS HQty, CAST(0 AS DECIMAL(18,2)) AS HWasterQty,
          CAST(0 AS DECIMAL(18,2)) AS HPieceQty, CAST(0 AS DECIMAL(18,4)) AS HPriceRate
        FROM Sc_StationInBillMain WHERE HBillType = '3790' AND HDeleteMan = ''
        UNION ALL
        SELECT '3791', HInterID, CAST(HDate AS DATE), IFNULL(HStationOutTime, HDate),
          HProcExchInterID, HProcExchEntryID, HProcExchBillNo, HProcID, HMaterID, HEmpID,
          0, CAST(HQty AS DECIMAL(18,2)), CAST(HWasterQty AS DECIMAL(18,2)), CAST(HPieceQty AS DECIMAL(18,2)), CAST(HPriceRate AS DECIMAL(18,4))
        FROM Sc_StationOutBillMain WHERE HBillType = '3791' AND HDeleteMan = '') q
  LEFT JOIN Sc_ProcessExchangeBillMain pm ON pm.HInterID = q.HProcExchInterID
  LEFT JOIN Sc_ProcessExchangeBillSub ps ON ps.HInterID = q.HProcExchInterID AND ps.HEntryID = q.HProcExchEntryID;
END //

-- tmp_sc_procexchqty: one row a flow card entry (a process of the card) with its station figures:
-- 进站 (HInQty), 合格 (HOutQty), 报废 (HWasterQty), the 出站 operators and the last 出站 time.
CREATE PROCEDURE h_p_Sc_ProcExchQty_Fill()
BEGIN
  CALL h_p_Sc_StationQty_Fill();
  DROP TEMPORARY TABLE IF EXISTS tmp_sc_procexchqty;
  CREATE TEMPORARY TABLE tmp_sc_procexchqty AS
  SELECT m.HBillNo AS HProcExchBillNo, m.HICMOBillNo, m.HOrderProcNO AS HOrderProcNo, IFNULL(w.HName, '') AS HWorkShopName,
    m.HMaterID, IFNULL(p.HNumber, '') AS HMaterNumber, IFNULL(p.HName, '') AS HMaterName, IFNULL(p.HModel, '') AS HModel,
    CAST(m.HPlanQty AS DECIMAL(18,2)) AS HICMOQty, CAST(m.HQty AS DECIMAL(18,2)) AS HCardQty, s.HProcNo, s.HProcID,
    IFNULL(pr.HNumber, '') AS HProcNumber, IFNULL(pr.HName, '') AS HProcName, s.HCenterID, IFNULL(c.HName, '') AS HCenterName,
    CAST(s.HQty AS DECIMAL(18,2)) AS HQty,
    IFNULL(q.HInQty, 0) AS HInQty, IFNULL(q.HOutQty, 0) AS HOutQty, IFNULL(q.HWasterQty, 0) AS HWasterQty,
    IFNULL(q.HEmpNames, '') AS HEmpNames, q.HLastTime, s.HInterID, s.HEntryID
  FROM Sc_ProcessExchangeBillMain m
  JOIN Sc_ProcessExchangeBillSub s ON s.HInterID = m.HInterID
  LEFT JOIN (SELECT t.HProcExchInterID, t.HProcExchEntryID, SUM(t.HInQty) AS HInQty, SUM(t.HQty) AS HOutQty,
               SUM(t.HWasterQty) AS HWasterQty, GROUP_CONCAT(DISTINCT e.HName ORDER BY e.HName SEPARATOR ',') AS HEmpNames,
               MAX(CASE WHEN t.HBillType = '3791' THEN t.HTime END) AS HLastTime
             FROM tmp_sc_stationqty t LEFT JOIN Gy_Employee e ON e.HItemID = t.HEmpID AND t.HBillType = '3791'
             GROUP BY t.HProcExchInterID, t.HProcExchEntryID) q ON q.HProcExchInterID = s.HInterID AND q.HProcExchEntryID = s.HEntryID
  LEFT JOIN Gy_Department w ON w.HItemID = m.HWorkShopID
  LEFT JOIN Gy_Material p ON p.HItemID = m.HMaterID
  LEFT JOIN Gy_Process pr ON pr.HItemID = s.HProcID
  LEFT JOIN Gy_WorkCenter c ON c.HItemID = s.HCenterID
  WHERE m.HDeleteMan = '';
END //

-- 任务单执行情况跟踪表 and 产品在制品汇总表: a task order's processes over all its cards. The filters match
-- parts of the order number, the workshop's name and the product's model ('' matches all).
-- 在制 is what came in and has not gone out; 未完成 what the cards gave the process and it has not reported.
CREATE PROCEDURE h_p_Sc_ICMOProcFlowExecReport(IN sICMOBillNo VARCHAR(100), IN sDeptName VARCHAR(200), IN sModel VARCHAR(200))
BEGIN
  CALL h_p_Sc_ProcExchQty_Fill();
  SELECT HICMOBillNo AS 任务单号, MAX(HOrderProcNo) AS 订单跟踪号, MAX(HWorkShopName) AS 生产车间, HMaterNumber AS 产品代码,
    MAX(HMaterName) AS 产品名称, MAX(HModel) AS 规格型号, MAX(HICMOQty) AS 任务单数量, HProcNo AS 工序号,
    MAX(HProcNumber) AS 工序代码, MAX(HProcName) AS 工序, COUNT(*) AS 流转卡数, SUM(HQty) AS 流转数量,
    SUM(HInQty) AS 进站数量, SUM(HOutQty) AS 合格数量, SUM(HWasterQty) AS 报废数量,
    SUM(HInQty - HOutQty - HWasterQty) AS 在制数量, SUM(HQty - HOutQty - HWasterQty) AS 未完成数量
  FROM tmp_sc_procexchqty
  WHERE HICMOBillNo LIKE CONCAT('%', sICMOBillNo, '%') AND HWorkShopName LIKE CONCAT('%', sDeptName, '%')
    AND HModel LIKE CONCAT('%', sModel, '%')
  GROUP BY HICMOBillNo, HMaterNumber, HProcNo, HProcID
  ORDER BY HICMOBillNo, HProcNo;
END //

-- 工序进度表: the processes of the task orders numbered from sBICMOBillNo to sEICMOBillNo whose product's
-- number is from sBMater to sEMater (an empty bound leaves that side open); 完工进度 is 合格 of 流转, in %.
CREATE PROCEDURE h_p_Sc_ProcProgressReport(IN sBICMOBillNo VARCHAR(100), IN sEICMOBillNo VARCHAR(100), IN sBMater VARCHAR(100), IN sEMater VARCHAR(100))
BEGIN
  CALL h_p_Sc_ProcExchQty_Fill();
  SELECT HICMOBillNo AS 任务单号, HMaterNumber AS 产品代码, MAX(HMaterName) AS 产品名称, MAX(HModel) AS 规格型号,
    MAX(HICMOQty) AS 任务单数量, HProcNo AS 工序号, MAX(HProcName) AS 工序, SUM(HQty) AS 流转数量,
    SUM(HOutQty) AS 合格数量, SUM(HWasterQty) AS 报废数量, SUM(HQty - HOutQty - HWasterQty) AS 未完工数量,
    ROUND(IF(SUM(HQty) = 0, 0, SUM(HOutQty) * 100 / SUM(HQty)), 2) AS `完工进度(%)`
  FROM tmp_sc_procexchqty
  WHERE (sBICMOBillNo = '' OR HICMOBillNo >= sBICMOBillNo) AND (sEICMOBillNo = '' OR HICMOBillNo <= sEICMOBillNo)
    AND (sBMater = '' OR HMaterNumber >= sBMater) AND (sEMater = '' OR HMaterNumber <= sEMater)
  GROUP BY HICMOBillNo, HMaterNumber, HProcNo, HProcID
  ORDER BY HICMOBillNo, HProcNo;
END //

-- 流转卡执行情况表: one row a process of a card. The filters match parts of the card number, the order
-- tracking number, an 出站 operator's name, the product's number and name; iUnFinish = 1 keeps the
-- processes that have not reported all the card gave them.
CREATE PROCEDURE h_p_Sc_OrderProcWorkstationReportBill(IN sBillNo VARCHAR(100), IN sOrderProcNo VARCHAR(100), IN sEmpName VARCHAR(200),
  IN sMaterNumber VARCHAR(100), IN sMaterName VARCHAR(200), IN iUnFinish INT)
BEGIN
  CALL h_p_Sc_ProcExchQty_Fill();
  SELECT HProcExchBillNo AS 流转卡号, HOrderProcNo AS 订单跟踪号, HICMOBillNo AS 任务单号, HMaterNumber AS 产品代码,
    HMaterName AS 产品名称, HModel AS 规格型号, HCardQty AS 流转卡数量, HProcNo AS 工序号, HProcName AS 工序,
    HCenterName AS 工作中心, HQty AS 流转数量, HInQty AS 进站数量, HOutQty AS 合格数量, HWasterQty AS 报废数量,
    HQty - HOutQty - HWasterQty AS 未完成数量, HEmpNames AS 操作员, HLastTime AS 最后出站时间
  FROM tmp_sc_procexchqty
  WHERE HProcExchBillNo LIKE CONCAT('%', sBillNo, '%') AND HOrderProcNo LIKE CONCAT('%', sOrderProcNo, '%')
    AND HEmpNames LIKE CONCAT('%', sEmpName, '%') AND HMaterNumber LIKE CONCAT('%', sMaterNumber, '%')
    AND HMaterName LIKE CONCAT('%', sMaterName, '%') AND (iUnFinish = 0 OR HQty - HOutQty - HWasterQty > 0)
  ORDER BY HProcExchBillNo, HProcNo;
END //

-- 汇报超额数据统计表: the card processes with a 出站 bill dated from dBDate to dEDate whose reports
-- (合格 + 报废, over all their bills) exceed what the card gave them. sCenterID '' or '0' is any center.
CREATE PROCEDURE h_p_Sc_OutReportDataSumBill_New(IN dBDate DATE, IN dEDate DATE, IN sCenterID VARCHAR(20), IN sOrderProcNo VARCHAR(100), IN sMaterNumber VARCHAR(100))
BEGIN
  CALL h_p_Sc_ProcExchQty_Fill();
  SELECT e.HProcExchBillNo AS 流转卡号, e.HOrderProcNo AS 订单跟踪号, e.HMaterNumber AS 产品代码, e.HMaterName AS 产品名称,
    e.HModel AS 规格型号, e.HProcNo AS 工序号, e.HProcName AS 工序, e.HCenterName AS 工作中心, e.HQty AS 流转数量,
    e.HOutQty + e.HWasterQty AS 汇报数量, e.HOutQty + e.HWasterQty - e.HQty AS 超额数量,
    ROUND(IF(e.HQty = 0, 100, (e.HOutQty + e.HWasterQty - e.HQty) * 100 / e.HQty), 2) AS `超额比例(%)`
  FROM tmp_sc_procexchqty e
  WHERE e.HOutQty + e.HWasterQty > e.HQty AND (sCenterID IN ('', '0') OR e.HCenterID = sCenterID)
    AND e.HOrderProcNo LIKE CONCAT('%', sOrderProcNo, '%') AND e.HMaterNumber LIKE CONCAT('%', sMaterNumber, '%')
    AND EXISTS (SELECT 1 FROM tmp_sc_stationqty t WHERE t.HBillType = '3791' AND t.HProcExchInterID = e.HInterID
      AND t.HProcExchEntryID = e.HEntryID AND t.HDate BETWEEN dBDate AND dEDate)
  ORDER BY e.HProcExchBillNo, e.HProcNo;
END //

-- The 出站 bills from dBTime to (not including) dETime, of center lngCenterID (0: any), with an order
-- tracking number and product number containing the texts given, with their names.
CREATE PROCEDURE h_p_Sc_StationOut_Fill(IN lngCenterID BIGINT, IN dBTime DATETIME, IN dETime DATETIME, IN sOrderProcNo VARCHAR(100), IN sMaterNumber VARCHAR(100))
BEGIN
  CALL h_p_Sc_StationQty_Fill();
  DROP TEMPORARY TABLE IF EXISTS tmp_sc_stationout;
  CREATE TEMPORARY TABLE tmp_sc_stationout AS
  SELECT t.*, IFNULL(c.HName, '') AS HCenterName, IFNULL(p.HNumber, '') AS HMaterNumber, IFNULL(p.HName, '') AS HMaterName,
    IFNULL(p.HModel, '') AS HModel, IFNULL(pr.HNumber, '') AS HProcNumber, IFNULL(pr.HName, '') AS HProcName,
    IFNULL(e.HNumber, '') AS HEmpNumber, IFNULL(e.HName, '') AS HEmpName
  FROM tmp_sc_stationqty t
  LEFT JOIN Gy_WorkCenter c ON c.HItemID = t.HCenterID
  LEFT JOIN Gy_Material p ON p.HItemID = t.HMaterID
  LEFT JOIN Gy_Process pr ON pr.HItemID = t.HProcID
  LEFT JOIN Gy_Employee e ON e.HItemID = t.HEmpID
  WHERE t.HBillType = '3791' AND t.HTime >= dBTime AND t.HTime < dETime AND (lngCenterID = 0 OR t.HCenterID = lngCenterID)
    AND t.HOrderProcNo LIKE CONCAT('%', sOrderProcNo, '%') AND IFNULL(p.HNumber, '') LIKE CONCAT('%', sMaterNumber, '%');
END //

-- 车间工资统计表: each 出站 bill of the period with its piece wage, 计件数量 x 计价系数 x the card
-- process's 加工单价; lngEmpID (0: any) is the operator.
CREATE PROCEDURE h_p_Sc_PaymentPieceEntryReport(IN lngCenterID BIGINT, IN dBTime DATETIME, IN dETime DATETIME, IN lngEmpID BIGINT,
  IN sMaterNumber VARCHAR(100), IN sOrderProcNo VARCHAR(100))
BEGIN
  CALL h_p_Sc_StationOut_Fill(lngCenterID, dBTime, dETime, sOrderProcNo, sMaterNumber);
  SELECT HCenterName AS 工作中心, HDate AS 日期, HEmpNumber AS 操作员代码, HEmpName AS 操作员, HProcExchBillNo AS 流转卡号,
    HOrderProcNo AS 订单跟踪号, HMaterNumber AS 产品代码, HMaterName AS 产品名称, HModel AS 规格型号, HProcName AS 工序,
    HQty AS 合格数量, HPieceQty AS 计件数量, HPriceRate AS 计价系数, HPrice AS 加工单价,
    ROUND(HPieceQty * HPriceRate * HPrice, 2) AS 计件工资
  FROM tmp_sc_stationout
  WHERE lngEmpID = 0 OR HEmpID = lngEmpID
  ORDER BY HCenterName, HEmpNumber, HTime;
END //

-- 车间生产汇报统计表: the period's 出站 reports by work center, product and process; 合格率 is 合格 of
-- 合格 + 报废, in %. HMaterID opens the product's BOM.
CREATE PROCEDURE h_p_Sc_StationOutSumReport_New(IN lngCenterID BIGINT, IN dBTime DATETIME, IN dETime DATETIME, IN sOrderProcNo VARCHAR(100), IN sMaterNumber VARCHAR(100))
BEGIN
  CALL h_p_Sc_StationOut_Fill(lngCenterID, dBTime, dETime, sOrderProcNo, sMaterNumber);
  SELECT MAX(HCenterName) AS 工作中心, MAX(HMaterNumber) AS 产品代码, MAX(HMaterName) AS 产品名称, MAX(HModel) AS 规格型号,
    MAX(HProcNumber) AS 工序代码, MAX(HProcName) AS 工序, COUNT(*) AS 汇报次数, SUM(HQty) AS 合格数量, SUM(HWasterQty) AS 报废数量,
    ROUND(IF(SUM(HQty + HWasterQty) = 0, 0, SUM(HQty) * 100 / SUM(HQty + HWasterQty)), 2) AS `合格率(%)`, HMaterID
  FROM tmp_sc_stationout
  GROUP BY HCenterID, HMaterID, HProcID
  ORDER BY 工作中心, 产品代码, 工序代码;
END //

-- 滚算: each card process's 汇报数量 (HReportQty) becomes what its 出站 bills up to yesterday passed.
CREATE PROCEDURE h_p_Sc_CountYestoday_ALL()
BEGIN
  CALL h_p_Sc_StationQty_Fill();
  UPDATE Sc_ProcessExchangeBillSub s
  LEFT JOIN (SELECT HProcExchInterID, HProcExchEntryID, SUM(HQty) AS HQty FROM tmp_sc_stationqty
             WHERE HBillType = '3791' AND HDate < CURDATE() GROUP BY HProcExchInterID, HProcExchEntryID) q
    ON q.HProcExchInterID = s.HInterID AND q.HProcExchEntryID = s.HEntryID
  SET s.HReportQty = IFNULL(q.HQty, 0);
END //

-- The 出站 bills dated from dBDate to dEDate of the departments numbered from sBDept to sEDept (an empty
-- bound leaves that side open): 车间工序汇报汇总表's rows, its material columns and its cells.
CREATE PROCEDURE h_p_Sc_ProcExchEmp_Fill(IN dBDate DATE, IN dEDate DATE, IN sBDept VARCHAR(100), IN sEDept VARCHAR(100))
BEGIN
  CALL h_p_Sc_StationQty_Fill();
  DROP TEMPORARY TABLE IF EXISTS tmp_sc_procexchemp;
  CREATE TEMPORARY TABLE tmp_sc_procexchemp AS
  SELECT t.*, IFNULL(d.HNumber, '') AS HDeptNumber FROM tmp_sc_stationqty t LEFT JOIN Gy_Department d ON d.HItemID = t.HDeptID
  WHERE t.HBillType = '3791' AND t.HDate BETWEEN dBDate AND dEDate
    AND (sBDept = '' OR IFNULL(d.HNumber, '') >= sBDept) AND (sEDept = '' OR IFNULL(d.HNumber, '') <= sEDept);
END //

-- 车间工序汇报汇总表: the first seven columns, one row a department, employee and process.
CREATE PROCEDURE h_p_Sc_ProcExchListReportForEmp(IN dBDate DATE, IN dEDate DATE, IN sBDept VARCHAR(100), IN sEDept VARCHAR(100))
BEGIN
  CALL h_p_Sc_ProcExchEmp_Fill(dBDate, dEDate, sBDept, sEDept);
  SELECT t.HDeptID, MAX(IFNULL(d.HName, '')) AS 车间, t.HEmpID, MAX(IFNULL(e.HName, '')) AS 职员, t.HProcID,
    MAX(IFNULL(pr.HName, '')) AS 工序, SUM(t.HQty) AS 合计数量
  FROM tmp_sc_procexchemp t
  LEFT JOIN Gy_Department d ON d.HItemID = t.HDeptID
  LEFT JOIN Gy_Employee e ON e.HItemID = t.HEmpID
  LEFT JOIN Gy_Process pr ON pr.HItemID = t.HProcID
  GROUP BY t.HDeptID, t.HEmpID, t.HProcID
  ORDER BY MAX(t.HDeptNumber), MAX(IFNULL(e.HNumber, '')), MAX(IFNULL(pr.HNumber, ''));
END //

-- Its material columns: the products reported, by number.
CREATE PROCEDURE h_p_Sc_GetProcExchReportHead(IN dBDate DATE, IN dEDate DATE, IN sBDept VARCHAR(100), IN sEDept VARCHAR(100))
BEGIN
  CALL h_p_Sc_ProcExchEmp_Fill(dBDate, dEDate, sBDept, sEDept);
  SELECT t.HMaterID, MAX(IFNULL(p.HName, '')) AS HName FROM tmp_sc_procexchemp t LEFT JOIN Gy_Material p ON p.HItemID = t.HMaterID
  GROUP BY t.HMaterID ORDER BY MAX(IFNULL(p.HNumber, ''));
END //

-- A cell: what one employee passed of one product at one process of one department in the period.
CREATE PROCEDURE h_p_Sc_GetProcExchReportQty(IN dBDate DATE, IN dEDate DATE, IN lngDeptID BIGINT, IN lngMaterID BIGINT, IN lngEmpID BIGINT, IN lngProcID BIGINT)
BEGIN
  CALL h_p_Sc_StationQty_Fill();
  SELECT IFNULL(SUM(HQty), 0) AS HQty FROM tmp_sc_stationqty
  WHERE HBillType = '3791' AND HDate BETWEEN dBDate AND dEDate AND HDeptID = lngDeptID AND HMaterID = lngMaterID
    AND HEmpID = lngEmpID AND HProcID = lngProcID;
END //

-- 生产月报表: the station bills dated from dBDate to dEDate by department, process and product, each within
-- its range of numbers (an empty bound leaves that side open); 合格率 is 合格 of 合格 + 报废, in %.
CREATE PROCEDURE h_p_Sc_MonthSource(IN dBDate DATE, IN dEDate DATE, IN sBDept VARCHAR(100), IN sEDept VARCHAR(100),
  IN sBProc VARCHAR(100), IN sEProc VARCHAR(100), IN sBMater VARCHAR(100), IN sEMater VARCHAR(100))
BEGIN
  CALL h_p_Sc_StationQty_Fill();
  SELECT MAX(IFNULL(d.HName, '')) AS 部门, MAX(IFNULL(pr.HNumber, '')) AS 工序代码, MAX(IFNULL(pr.HName, '')) AS 工序,
    MAX(IFNULL(p.HNumber, '')) AS 产品代码, MAX(IFNULL(p.HName, '')) AS 产品名称, MAX(IFNULL(p.HModel, '')) AS 规格型号,
    SUM(t.HInQty) AS 进站数量, SUM(t.HQty) AS 合格数量, SUM(t.HWasterQty) AS 报废数量,
    ROUND(IF(SUM(t.HQty + t.HWasterQty) = 0, 0, SUM(t.HQty) * 100 / SUM(t.HQty + t.HWasterQty)), 2) AS `合格率(%)`
  FROM tmp_sc_stationqty t
  LEFT JOIN Gy_Department d ON d.HItemID = t.HDeptID
  LEFT JOIN Gy_Process pr ON pr.HItemID = t.HProcID
  LEFT JOIN Gy_Material p ON p.HItemID = t.HMaterID
  WHERE t.HDate BETWEEN dBDate AND dEDate
    AND (sBDept = '' OR IFNULL(d.HNumber, '') >= sBDept) AND (sEDept = '' OR IFNULL(d.HNumber, '') <= sEDept)
    AND (sBProc = '' OR IFNULL(pr.HNumber, '') >= sBProc) AND (sEProc = '' OR IFNULL(pr.HNumber, '') <= sEProc)
    AND (sBMater = '' OR IFNULL(p.HNumber, '') >= sBMater) AND (sEMater = '' OR IFNULL(p.HNumber, '') <= sEMater)
  GROUP BY t.HDeptID, t.HProcID, t.HMaterID
  ORDER BY 部门, 工序代码, 产品代码;
END //

-- 车间在制品收发存表 of month sMonth of year sYear (no month: the whole year; no year: this year), by
-- workshop (the card process's department), product and process: 期初 is what came in before the period
-- and had not gone out, 收入 what came in (进站), 发出 what passed (出站合格), 报废 what was scrapped.
-- sWorkShopID '' or '0' is any workshop; sProduct and sProc match part of a number or name.
CREATE PROCEDURE h_p_Sc_WorkShopWIPSendRecReport(IN sYear VARCHAR(10), IN sMonth VARCHAR(10), IN sWorkShopID VARCHAR(20), IN sProduct VARCHAR(200), IN sProc VARCHAR(200))
BEGIN
  DECLARE dBegin, dEnd DATE;
  SET dBegin = MAKEDATE(IF(sYear = '', YEAR(CURDATE()), CAST(sYear AS UNSIGNED)), 1);
  IF sMonth = '' THEN
    SET dEnd = DATE_ADD(dBegin, INTERVAL 1 YEAR);
  ELSE
    SET dBegin = DATE_ADD(dBegin, INTERVAL CAST(sMonth AS UNSIGNED) - 1 MONTH);
    SET dEnd = DATE_ADD(dBegin, INTERVAL 1 MONTH);
  END IF;
  CALL h_p_Sc_StationQty_Fill();
  SELECT MAX(IFNULL(d.HName, '')) AS 车间, MAX(IFNULL(p.HNumber, '')) AS 产品代码, MAX(IFNULL(p.HName, '')) AS 产品名称,
    MAX(IFNULL(p.HModel, '')) AS 规格型号, MAX(IFNULL(pr.HNumber, '')) AS 工序代码, MAX(IFNULL(pr.HName, '')) AS 工序,
    SUM(IF(t.HDate < dBegin, t.HInQty - t.HQty - t.HWasterQty, 0)) AS 期初在制,
    SUM(IF(t.HDate >= dBegin, t.HInQty, 0)) AS 本期收入, SUM(IF(t.HDate >= dBegin, t.HQty, 0)) AS 本期发出,
    SUM(IF(t.HDate >= dBegin, t.HWasterQty, 0)) AS 本期报废, SUM(t.HInQty - t.HQty - t.HWasterQty) AS 期末在制
  FROM tmp_sc_stationqty t
  LEFT JOIN Gy_Department d ON d.HItemID = t.HDeptID
  LEFT JOIN Gy_Material p ON p.HItemID = t.HMaterID
  LEFT JOIN Gy_Process pr ON pr.HItemID = t.HProcID
  WHERE t.HDate < dEnd AND (sWorkShopID IN ('', '0') OR t.HDeptID = sWorkShopID)
    AND CONCAT(IFNULL(p.HNumber, ''), '|', IFNULL(p.HName, '')) LIKE CONCAT('%', sProduct, '%')
    AND CONCAT(IFNULL(pr.HNumber, ''), '|', IFNULL(pr.HName, '')) LIKE CONCAT('%', sProc, '%')
  GROUP BY t.HDeptID, t.HMaterID, t.HProcID
  HAVING 期初在制 <> 0 OR 本期收入 <> 0 OR 本期发出 <> 0 OR 本期报废 <> 0
  ORDER BY 车间, 产品代码, 工序代码;
END //

DELIMITER ;
