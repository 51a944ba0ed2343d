-- Procedures of the 委外加工单 and of the ready-work reports (待接收工序报表, 待接收委外报表).
SET NAMES utf8mb4;
DELIMITER //

-- Writes back to each flow-card process what the 委外加工单 (not voided) have ordered from it: the
-- quantity (委外工单关联数量) and the last such order's number, ID and entry.
CREATE PROCEDURE h_p_SC_ProcExchBillDateBack()
BEGIN
  UPDATE Sc_ProcessExchangeBillSub s
  LEFT JOIN (SELECT w.HSourceInterID, w.HSourceEntryID, SUM(w.HQty) AS HQty, MAX(w.HInterID) AS HInterID
      FROM WW_EntrustWorkOrderBillSub w JOIN WW_EntrustWorkOrderBillMain wm ON wm.HInterID = w.HInterID
      WHERE wm.HDeleteMan = '' AND w.HSourceBillType IN ('3772', '3769', '9988')
      GROUP BY w.HSourceInterID, w.HSourceEntryID) t ON t.HSourceInterID = s.HInterID AND t.HSourceEntryID = s.HEntryID
  LEFT JOIN WW_EntrustWorkOrderBillMain wm ON wm.HInterID = t.HInterID
  SET s.HRelationQty_WWOrder = IFNULL(t.HQty, 0), s.HWWOrderInterID = IFNULL(t.HInterID, 0),
    s.HWWOrderBillNo = IFNULL(wm.HBillNo, ''),
    s.HWWOrderEntryID = IFNULL((SELECT MIN(ws.HEntryID) FROM WW_EntrustWorkOrderBillSub ws
      WHERE ws.HInterID = t.HInterID AND ws.HSourceInterID = s.HInterID AND ws.HSourceEntryID = s.HEntryID), 0);
END //

-- Gives the flow cards that have no 订单跟踪号 their task order's (by the order's number), and the
-- cards' processes their card's.
CREATE PROCEDURE h_p_Sc_ProcExchOrderNoSet()
BEGIN
  UPDATE Sc_ProcessExchangeBillMain m JOIN Sc_ICMOBillMain i ON i.HBillNo = m.HICMOBillNo
    SET m.HOrderProcNO = i.HOrderProcNo
    WHERE m.HOrderProcNO = '' AND m.HICMOBillNo <> '' AND i.HOrderProcNo <> '';
  UPDATE Sc_ProcessExchangeBillSub s JOIN Sc_ProcessExchangeBillMain m ON m.HInterID = s.HInterID
    SET s.HOrderProcNO = m.HOrderProcNO
    WHERE s.HOrderProcNO = '' AND m.HOrderProcNO <> '';
END //

-- Readies the list that 加载 shows (h_v_WW_EntrustWorkOrderBill_Source): order numbers and ordered
-- quantities brought up to date on the flow cards.
CREATE PROCEDURE h_p_MES_ReadyEntrustWorkBillList()
BEGIN
  CALL h_p_Sc_ProcExchOrderNoSet();
  CALL h_p_SC_ProcExchBillDateBack();
END //

-- What a flow-card process taken onto a 委外加工单 brings: sizes, quantities, type and next process.
CREATE PROCEDURE h_p_WW_EntrustWorkOrderBill(IN lngInterID BIGINT, IN lngEntryID BIGINT)
BEGIN
  SELECT 下料尺寸, `数量（张）`, 生产数量, 委外加工类型, 下道工序, 规格型号
    FROM h_v_WW_EntrustWorkOrderBill_Source WHERE hmainid = lngInterID AND hsubid = lngEntryID;
END //

-- 待接收工序: each process of the open flow cards with goods waiting for it: 转入数量 is what the
-- previous process put out (its 出站/委外接收 bills; the card's quantity at the first process),
-- 已接收数量 what this process took in (进站/委外发出 bills), 待接收数量 the difference, when above 0.
-- Filters, each ignored when empty: work center (name or code), outsourced flag (1 outsourced
-- processes, else in-house ones), flow card number, order tracking number, material code.
CREATE PROCEDURE h_p_KJSSTX_Add(IN sWorkCenter VARCHAR(200), IN sSupFlag VARCHAR(10), IN sExProcNo VARCHAR(100),
  IN sOrderProcNo VARCHAR(100), IN sMaterNumber VARCHAR(100))
BEGIN
  SELECT * FROM (
    SELECT r.*, r.转入数量 - r.已接收数量 AS 待接收数量 FROM (
      SELECT m.HInterID, s.HEntryID, m.HBillNo AS 流转卡号, m.HOrderProcNO AS 订单跟踪号,
        p.HNumber AS 物料代码, p.HName AS 物料名称, p.HModel AS 规格型号,
        s.HProcNo AS 工序号, pr.HNumber AS 工序代码, pr.HName AS 工序, c.HName AS 工作中心,
        IF(s.HSupFlag = 1, '是', '否') AS 委外标记, s.HQty AS 流转数量,
        IF(NOT EXISTS (SELECT 1 FROM Sc_ProcessExchangeBillSub f WHERE f.HInterID = s.HInterID AND f.HProcNo < s.HProcNo), s.HQty,
          (SELECT IFNULL(SUM(o.HQty), 0) FROM Sc_StationOutBillMain o
            JOIN Sc_ProcessExchangeBillSub f ON f.HInterID = o.HProcExchInterID AND f.HEntryID = o.HProcExchEntryID
            WHERE o.HDeleteMan = '' AND f.HInterID = s.HInterID AND f.HProcNo = (SELECT MAX(g.HProcNo)
              FROM Sc_ProcessExchangeBillSub g WHERE g.HInterID = s.HInterID AND g.HProcNo < s.HProcNo))) AS 转入数量,
        (SELECT IFNULL(SUM(i.HQty), 0) FROM Sc_StationInBillMain i
          WHERE i.HDeleteMan = '' AND i.HProcExchInterID = s.HInterID AND i.HProcExchEntryID = s.HEntryID) AS 已接收数量,
        s.HRelationQty_WWOrder AS 委外工单数量
      FROM Sc_ProcessExchangeBillMain m
      JOIN Sc_ProcessExchangeBillSub s ON s.HInterID = m.HInterID
      LEFT JOIN Gy_Material p ON p.HItemID = m.HMaterID
      LEFT JOIN Gy_Process pr ON pr.HItemID = s.HProcID
      LEFT JOIN Gy_WorkCenter c ON c.HItemID = s.HCenterID
      WHERE m.HCloseMan = '' AND m.HDeleteMan = '' AND s.HCloseType = 0
        AND (sWorkCenter = '' OR c.HName = sWorkCenter OR c.HNumber = sWorkCenter)
        AND s.HSupFlag = IF(sSupFlag = '1', 1, 0)
        AND m.HBillNo LIKE CONCAT('%', sExProcNo, '%') AND m.HOrderProcNO LIKE CONCAT('%', sOrderProcNo, '%')
        AND IFNULL(p.HNumber, '') LIKE CONCAT('%', sMaterNumber, '%')) r) t
  WHERE 待接收数量 > 0
  ORDER BY 流转卡号, 工序号;
END //

DELIMITER ;
