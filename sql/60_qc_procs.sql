-- What a new first-piece inspection (QC_FirstPieceCheckBill) takes over from its source bill:
-- the product, the work order and the flow card, one row. Parameters: the source bill's HInterID,
-- its entry ID and its bill type, as the screen passes them.
DELIMITER //

-- 3790 工位移交单: the station-in bill (Sc_StationInBillMain); the flow card's quantity is its HQty.
CREATE PROCEDURE h_p_QC_GetInfoByStationInBill(IN lngHInterID BIGINT, IN lngHEntryID BIGINT, IN sHBillType VARCHAR(100))
BEGIN
  SELECT m.HMaterID, mt.HNumber AS HMaterNumber, mt.HName AS HMaterName,
    m.HICMOInterID, m.HICMOBillNo, m.HICMOQty,
    m.HProcExchInterID, m.HProcExchBillNo, m.HProcExchEntryID, IFNULL(e.HQty, 0) AS HProcExchQty
  FROM Sc_StationInBillMain m
  LEFT JOIN Gy_Material mt ON mt.HItemID = m.HMaterID
  LEFT JOIN Sc_ProcessExchangeBillMain e ON e.HInterID = m.HProcExchInterID
  WHERE m.HInterID = lngHInterID;
END //

-- 3722 生产订单确认单: this module keeps no such bill; the source is read as the production order
-- itself (Sc_ICMOBillMain), whose planned quantity is the order quantity. It names no flow card.
CREATE PROCEDURE h_p_QC_GetInfoByICMOStatusBill(IN lngHInterID BIGINT, IN lngHEntryID BIGINT, IN sHBillType VARCHAR(100))
BEGIN
  SELECT m.HMaterID, mt.HNumber AS HMaterNumber, mt.HName AS HMaterName,
    m.HInterID AS HICMOInterID, m.HBillNo AS HICMOBillNo, m.HPlanQty AS HICMOQty,
    0 AS HProcExchInterID, '' AS HProcExchBillNo, 0 AS HProcExchEntryID, 0 AS HProcExchQty
  FROM Sc_ICMOBillMain m
  LEFT JOIN Gy_Material mt ON mt.HItemID = m.HMaterID
  WHERE m.HInterID = lngHInterID;
END //

DELIMITER ;
