-- Procedures of the station bills, packing and the flow card's quantities.
SET NAMES utf8mb4;
DELIMITER //

-- Whether a 进站/委外发出 bill may be deleted or changed: not once the same flow card entry has an
-- 出站/委外接收 bill. Returns (2, reason) to refuse, (0, '') to allow.
CREATE PROCEDURE h_p_MES_StationInBill_DelCtrl(IN sBillNo VARCHAR(100))
BEGIN
  IF EXISTS (SELECT 1 FROM Sc_StationInBillMain i
      JOIN Sc_StationOutBillMain o ON o.HProcExchInterID = i.HProcExchInterID AND o.HProcExchEntryID = i.HProcExchEntryID
      WHERE i.HBillNo = sBillNo AND i.HProcExchInterID <> 0) THEN
    SELECT 2 AS HBack, CONCAT('流转卡已出站(', sBillNo, ')，不能删除！') AS HRemark;
  ELSE
    SELECT 0 AS HBack, '' AS HRemark;
  END IF;
END //

-- Whether a 出站/委外接收 bill may be deleted or changed: not once it is packed (生产包装单 entries with
-- it as source), nor once the flow card has gone into a later process (a station-in bill at an
-- entry with a higher 工序号).
CREATE PROCEDURE h_p_MES_StationOutBill_DelCtrl(IN sBillNo VARCHAR(100))
BEGIN
  DECLARE lngID, lngCard, lngProcNo BIGINT DEFAULT 0;
  SELECT o.HInterID, o.HProcExchInterID, IFNULL(s.HProcNo, 0) INTO lngID, lngCard, lngProcNo
    FROM Sc_StationOutBillMain o
    LEFT JOIN Sc_ProcessExchangeBillSub s ON s.HInterID = o.HProcExchInterID AND s.HEntryID = o.HProcExchEntryID
    WHERE o.HBillNo = sBillNo LIMIT 1;
  IF EXISTS (SELECT 1 FROM Sc_PackUnionBillSub WHERE HSourceInterID = lngID AND HSourceBillType = '3791') THEN
    SELECT 2 AS HBack, '出站单已装箱，不能删除！' AS HRemark;
  ELSEIF EXISTS (SELECT 1 FROM Sc_StationInBillMain i
      JOIN Sc_ProcessExchangeBillSub s ON s.HInterID = i.HProcExchInterID AND s.HEntryID = i.HProcExchEntryID
      WHERE lngCard <> 0 AND i.HProcExchInterID = lngCard AND s.HProcNo > lngProcNo) THEN
    SELECT 2 AS HBack, '流转卡已进入下道工序，不能删除！' AS HRemark;
  ELSE
    SELECT 0 AS HBack, '' AS HRemark;
  END IF;
END //

-- 委外发货单合并打印: the 委外发出 bills of one delivery number, then the note's header.
CREATE PROCEDURE h_p_MES_StationEntrustInBillPrint(IN sInnerBillNo VARCHAR(100))
BEGIN
  SELECT 单据号, 日期, 流转卡号, 订单跟踪号, 产品代码, 产品名称, 规格型号, 工序号, 工序, 发出数量, 发出PNL数, 备注
    FROM h_v_MES_StationEntrustInBillList WHERE 送货单号 = sInnerBillNo ORDER BY 单据号;
  SELECT MAX(供应商) AS 供应商, MAX(日期) AS 日期, sInnerBillNo AS 发货单号
    FROM h_v_MES_StationEntrustInBillList WHERE 送货单号 = sInnerBillNo;
END //

-- 计价系数 of a flow card entry: the entry's quantity over the card's (no row when either is 0).
CREATE PROCEDURE h_p_Sc_GetRateByOrderProcNo_New(IN lngInterID BIGINT, IN lngEntryID BIGINT)
BEGIN
  SELECT ROUND(s.HQty / m.HQty, 4) AS HRate
    FROM Sc_ProcessExchangeBillMain m JOIN Sc_ProcessExchangeBillSub s ON s.HInterID = m.HInterID
    WHERE m.HInterID = lngInterID AND s.HEntryID = lngEntryID AND m.HQty <> 0 AND s.HQty <> 0;
END //

-- 工序流转卡关联数量: for each process of a flow card, what the station bills record against it.
CREATE PROCEDURE h_p_Sc_ProcExchBilltransRelationQty(IN lngInterID BIGINT)
BEGIN
  SELECT m.HBillNo AS 流转卡号, s.HProcNo AS 工序号, pr.HNumber AS 工序代码, pr.HName AS 工序, s.HQty AS 流转数量,
    (SELECT COUNT(*) FROM Sc_StationInBillMain i WHERE i.HBillType = '3790' AND i.HProcExchInterID = s.HInterID AND i.HProcExchEntryID = s.HEntryID) AS 进站次数,
    IFNULL(SUM(CASE WHEN o.HBillType = '3791' THEN o.HQty END), 0) AS 出站合格数量,
    IFNULL(SUM(CASE WHEN o.HBillType = '3791' THEN o.HWasterQty END), 0) AS 报废数量,
    IFNULL(SUM(CASE WHEN o.HBillType = '3791' THEN o.HBadPNL END), 0) AS 不良PNL数,
    (SELECT IFNULL(SUM(i.HQty), 0) FROM Sc_StationInBillMain i WHERE i.HBillType = '3792' AND i.HProcExchInterID = s.HInterID AND i.HProcExchEntryID = s.HEntryID) AS 委外发出数量,
    IFNULL(SUM(CASE WHEN o.HBillType = '3793' THEN o.HQty END), 0) AS 委外接收数量
  FROM Sc_ProcessExchangeBillMain m
  JOIN Sc_ProcessExchangeBillSub s ON s.HInterID = m.HInterID
  LEFT JOIN Gy_Process pr ON pr.HItemID = s.HProcID
  LEFT JOIN Sc_StationOutBillMain o ON o.HProcExchInterID = s.HInterID AND o.HProcExchEntryID = s.HEntryID
  WHERE m.HInterID = lngInterID
  GROUP BY m.HBillNo, s.HInterID, s.HEntryID, s.HProcNo, pr.HNumber, pr.HName, s.HQty
  ORDER BY s.HProcNo;
END //

-- The last serial number given out for a barcode prefix (0 before the first).
CREATE PROCEDURE h_p_WMS_GetMaxNo(IN sProcCode VARCHAR(100))
BEGIN
  SELECT IFNULL((SELECT HMaxNo FROM WMS_MaxNo WHERE HProcCode = sProcCode), 0) AS HMaxNo;
END //

-- Records that the next serial number of a barcode prefix has been given out.
CREATE PROCEDURE h_p_WMS_SetMaxNo(IN sProcCode VARCHAR(100))
BEGIN
  INSERT INTO WMS_MaxNo (HProcCode, HMaxNo) VALUES (sProcCode, 1) ON DUPLICATE KEY UPDATE HMaxNo = HMaxNo + 1;
END //

DELIMITER ;
