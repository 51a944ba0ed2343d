-- h_p_GetSourceTimeQty(dispatch bill, product, process step, day): the production resources that can make
-- the product at the step and still have hours free on the day. HOverTimes is the hours the resource
-- works a day, HPlanTimes the hours left after the steps dispatched to it that day by the other
-- (not voided) dispatch bills, HWorkQty its output an hour, HQty what it can still make that day.
DELIMITER //
CREATE PROCEDURE h_p_GetSourceTimeQty(IN lngInterID BIGINT, IN lngMaterID BIGINT, IN lngProcID BIGINT, IN dDate DATETIME)
BEGIN
  SELECT q.HSourceID, r.HNumber AS HSourceNumber, r.HName AS HSourceName, q.HWorkQty,
    q.HWorkTimes AS HOverTimes, q.HWorkTimes - IFNULL(b.HUsedTimes, 0) AS HPlanTimes,
    (q.HWorkTimes - IFNULL(b.HUsedTimes, 0)) * q.HWorkQty AS HQty
  FROM Gy_SourceWorkQty q
  JOIN Gy_Source r ON r.HItemID = q.HSourceID
  LEFT JOIN (SELECT s.HSourceID, SUM(s.HPlanTimes) AS HUsedTimes
             FROM Sc_ProcessSendWorkSub s JOIN Sc_ProcessSendWorkMain m ON m.HInterID = s.HInterID
             WHERE s.HInterID <> lngInterID AND m.HDeleteMan = '' AND DATE(s.HPlanBeginDate) = DATE(dDate)
             GROUP BY s.HSourceID) b ON b.HSourceID = q.HSourceID
  WHERE q.HMaterID = lngMaterID AND q.HProcID = lngProcID AND q.HWorkTimes - IFNULL(b.HUsedTimes, 0) > 0
  ORDER BY q.HSourceID;
END //
DELIMITER ;
