-- Stand-in for the K3 ERP database: its bill numbering.
-- HX_GetICBillNo(IsSave, BillType): one row, the bill number; IsSave=1 takes it, so no number repeats,
-- IsSave=0 only shows the next. Task orders (85) are numbered WORK000001, ...; other types carry
-- their type as the prefix.
DELIMITER //
CREATE PROCEDURE HX_GetICBillNo(IN p_IsSave INT, IN p_BillType VARCHAR(100))
BEGIN
  INSERT IGNORE INTO ICBillNo (HBillType, HPrefix, HNo)
    VALUES (p_BillType, IF(p_BillType = '85', 'WORK', p_BillType), 0);
  IF p_IsSave = 1 THEN
    UPDATE ICBillNo SET HNo = LAST_INSERT_ID(HNo + 1) WHERE HBillType = p_BillType;
    SELECT concat(HPrefix, lpad(LAST_INSERT_ID(), 6, '0')) AS FBillNo FROM ICBillNo WHERE HBillType = p_BillType;
  ELSE
    SELECT concat(HPrefix, lpad(HNo + 1, 6, '0')) AS FBillNo FROM ICBillNo WHERE HBillType = p_BillType;
  END IF;
END //
DELIMITER ;
