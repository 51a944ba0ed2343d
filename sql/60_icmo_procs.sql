-- Procedures of the task-order family: BOM explosion, kit table and issue list, order execution.
DELIMITER //

-- BOM展开: every level of the material's BOM (its first BOM, and each component's first BOM in turn),
-- depth first, with the quantity one unit of the material uses of each component.
CREATE PROCEDURE h_p_Sc_BomMullevelOpen(IN p_HMaterID BIGINT)
BEGIN
  WITH RECURSIVE f AS (SELECT HMaterID, min(HInterID) AS HInterID FROM Gy_ICBomBillMain GROUP BY HMaterID),
  b (HLevel, HPath, HBomID, HMaterID, HUnitID, HUnitQty) AS (
    SELECT 1, CAST(lpad(s.HEntryID, 6, '0') AS CHAR(400)), m.HInterID, s.HMaterID, s.HUnitID,
      CAST(s.HQty / m.HQty AS DECIMAL(38,10))
    FROM f JOIN Gy_ICBomBillMain m ON m.HInterID = f.HInterID JOIN Gy_ICBomBillSub s ON s.HInterID = m.HInterID
    WHERE f.HMaterID = p_HMaterID
    UNION ALL
    SELECT b.HLevel + 1, concat(b.HPath, '.', lpad(s.HEntryID, 6, '0')), m.HInterID, s.HMaterID, s.HUnitID,
      b.HUnitQty * s.HQty / m.HQty
    FROM b JOIN f ON f.HMaterID = b.HMaterID JOIN Gy_ICBomBillMain m ON m.HInterID = f.HInterID
    JOIN Gy_ICBomBillSub s ON s.HInterID = m.HInterID
    WHERE b.HLevel < 20)
  SELECT concat(repeat('.', b.HLevel - 1), b.HLevel) AS 层次, c.HNumber AS 物料代码, c.HName AS 物料名称,
    c.HModel AS 规格型号, u.HName AS 单位, b.HUnitQty AS 单位用量, m.HBillNo AS BOM单号, b.HMaterID AS hmaterid
  FROM b JOIN Gy_ICBomBillMain m ON m.HInterID = b.HBomID
  LEFT JOIN h_v_IF_Material c ON c.HItemID = b.HMaterID LEFT JOIN h_v_IF_Unit u ON u.HItemID = b.HUnitID
  ORDER BY b.HPath;
END //

-- The figures of an order tracking number that 产品配套表 and 发料清单 show, into temporary tables:
-- tmp_icmo_head, the product (the material of the number's first task order, over all its orders:
-- planned quantity and last planned finish; none for an empty number); tmp_icmo_kit, per component of the first order's BOM
-- (first level) its usage per product, the quantity the orders need, the quantity assembled into
-- them (Sc_AssemblyBill entries) and what their released issue lists (Sc_ICMOPPBom) give out.
-- Components are kept as p_CenterID says (0 all; a work centre: those a task order of the number makes
-- there; -1, outsourced: those no task order of the number makes) and p_MaterList ('A1','B2', or ''
-- for all) names.
CREATE PROCEDURE h_p_Sc_ICMOWorkCompleteSet_Fill(IN p_OrderProcNo VARCHAR(100), IN p_CenterID BIGINT,
  IN p_MaterList VARCHAR(4000))
BEGIN
  DECLARE v_List VARCHAR(4000) DEFAULT replace(p_MaterList, '''', '');
  DROP TEMPORARY TABLE IF EXISTS tmp_icmo_order, tmp_icmo_head, tmp_icmo_kit;
  CREATE TEMPORARY TABLE tmp_icmo_order AS
    SELECT HInterID, HMaterID, HPlanQty, HPlanEndDate, HBomID FROM Sc_ICMOBillMain
    WHERE HOrderProcNo = p_OrderProcNo AND p_OrderProcNo <> '' AND HDeleteMan = ''
      AND HMaterID = (SELECT HMaterID FROM Sc_ICMOBillMain WHERE HOrderProcNo = p_OrderProcNo AND HDeleteMan = ''
        ORDER BY HInterID LIMIT 1);
  CREATE TEMPORARY TABLE tmp_icmo_head AS
    SELECT max(HMaterID) AS HMaterID, sum(HPlanQty) AS HQty, max(HPlanEndDate) AS HWGDate,
      (SELECT HBomID FROM tmp_icmo_order ORDER BY HInterID LIMIT 1) AS HBomID
    FROM tmp_icmo_order HAVING count(*) > 0;
  CREATE TEMPORARY TABLE tmp_icmo_kit AS
    SELECT s.HEntryID, s.HMaterID, s.HUnitID, CAST(s.HQty / m.HQty AS DECIMAL(38,10)) AS HUnitQty,
      CAST(h.HQty * s.HQty / m.HQty AS DECIMAL(38,10)) AS HNeedQty,
      ifnull((SELECT sum(a.HQty) FROM Sc_AssemblyBillSub a JOIN Sc_AssemblyBillMain am ON am.HInterID = a.HInterID
        WHERE am.HDeleteMan = '' AND a.HMaterID = s.HMaterID
          AND am.HICMOInterID IN (SELECT HInterID FROM tmp_icmo_order)), 0) AS HDoneQty,
      ifnull((SELECT sum(pp.HQty) FROM Sc_ICMOPPBom pp WHERE pp.HMaterID = s.HMaterID
          AND pp.HICMOInterID IN (SELECT HInterID FROM tmp_icmo_order)), 0) AS HPPBomQty
    FROM tmp_icmo_head h JOIN Gy_ICBomBillMain m ON m.HInterID = h.HBomID
    JOIN Gy_ICBomBillSub s ON s.HInterID = m.HInterID
    LEFT JOIN h_v_IF_Material c ON c.HItemID = s.HMaterID
    WHERE (v_List = '' OR find_in_set(c.HNumber, v_List) > 0)
      AND (p_CenterID = 0
        OR (p_CenterID > 0 AND EXISTS (SELECT 1 FROM Sc_ICMOBillMain o WHERE o.HOrderProcNo = p_OrderProcNo
          AND o.HDeleteMan = '' AND o.HMaterID = s.HMaterID AND o.HCenterID = p_CenterID))
        OR (p_CenterID = -1 AND NOT EXISTS (SELECT 1 FROM Sc_ICMOBillMain o WHERE o.HOrderProcNo = p_OrderProcNo
          AND o.HDeleteMan = '' AND o.HMaterID = s.HMaterID)));
END //

-- 产品配套表: 0 the kit table (per component: need, assembled, complete sets, shortage), 1 the issue
-- list (what is still to be given out: the released issue lists' quantity when p_ShowPPBom is 1,
-- else the BOM's need, less what is assembled), 2 the product.
CREATE PROCEDURE h_p_Sc_ICMOWorkCompleteSet(IN p_OrderProcNo VARCHAR(100), IN p_CenterID BIGINT,
  IN p_ShowPPBom INT, IN p_MaterList VARCHAR(4000))
BEGIN
  CALL h_p_Sc_ICMOWorkCompleteSet_Fill(p_OrderProcNo, p_CenterID, p_MaterList);
  SELECT c.HNumber AS 零件代码, c.HName AS 零件名称, c.HModel AS 零件规格, u.HName AS 单位, k.HUnitQty AS 单位用量,
    k.HNeedQty AS 需求数量, k.HDoneQty AS 已组装数量,
    CASE WHEN k.HUnitQty > 0 THEN floor(k.HDoneQty / k.HUnitQty) ELSE 0 END AS 配套套数,
    greatest(k.HNeedQty - k.HDoneQty, 0) AS 欠料数量, k.HMaterID AS hmaterid
  FROM tmp_icmo_kit k LEFT JOIN h_v_IF_Material c ON c.HItemID = k.HMaterID
  LEFT JOIN h_v_IF_Unit u ON u.HItemID = k.HUnitID ORDER BY k.HEntryID;
  SELECT c.HNumber AS 零件代码, c.HName AS 零件名称, c.HModel AS 零件规格, u.HName AS 单位,
    IF(p_ShowPPBom = 1, k.HPPBomQty, k.HNeedQty) AS 计划投料数量, k.HDoneQty AS 已组装数量,
    greatest(IF(p_ShowPPBom = 1, k.HPPBomQty, k.HNeedQty) - k.HDoneQty, 0) AS 板材发料数, k.HMaterID AS hmaterid
  FROM tmp_icmo_kit k LEFT JOIN h_v_IF_Material c ON c.HItemID = k.HMaterID
  LEFT JOIN h_v_IF_Unit u ON u.HItemID = k.HUnitID ORDER BY k.HEntryID;
  SELECT c.HNumber AS 成品代码, c.HName AS 成品名称, h.HQty AS 成品数量, h.HWGDate
  FROM tmp_icmo_head h LEFT JOIN h_v_IF_Material c ON c.HItemID = h.HMaterID;
END //

-- 发料清单: the issue list of one tracking number (as h_p_Sc_ICMOWorkCompleteSet's list 1) replaces
-- that number's rows for the work centre in Sc_ICMOWorkCompleteSetBySendGoods; all rows gathered so
-- far are returned, 标识列 keying each.
CREATE PROCEDURE h_p_Sc_ICMOWorkCompleteSetBySendGoods(IN p_OrderProcNo VARCHAR(100), IN p_CenterID BIGINT,
  IN p_ShowPPBom INT, IN p_MaterList VARCHAR(4000))
BEGIN
  CALL h_p_Sc_ICMOWorkCompleteSet_Fill(p_OrderProcNo, p_CenterID, p_MaterList);
  DELETE FROM Sc_ICMOWorkCompleteSetBySendGoods WHERE HOrderProcNo = p_OrderProcNo AND HCenterID = p_CenterID;
  INSERT INTO Sc_ICMOWorkCompleteSetBySendGoods (HOrderProcNo, HCenterID, HMaterID, HUnitQty, HNeedQty, HDoneQty, HSendQty)
    SELECT p_OrderProcNo, p_CenterID, HMaterID, HUnitQty, IF(p_ShowPPBom = 1, HPPBomQty, HNeedQty), HDoneQty,
      greatest(IF(p_ShowPPBom = 1, HPPBomQty, HNeedQty) - HDoneQty, 0)
    FROM tmp_icmo_kit ORDER BY HEntryID;
  SELECT t.HItemID AS 标识列, t.HOrderProcNo AS 订单跟踪号, c.HNumber AS 零件代码, c.HName AS 零件名称,
    c.HModel AS 零件规格, t.HUnitQty AS 单位用量, t.HNeedQty AS 计划投料数量, t.HDoneQty AS 已组装数量,
    t.HSendQty AS 板材发料数
  FROM Sc_ICMOWorkCompleteSetBySendGoods t LEFT JOIN h_v_IF_Material c ON c.HItemID = t.HMaterID
  ORDER BY t.HItemID;
END //

-- The chosen rows (标识列 '1,2,...') of 发料清单, one line a part: its quantity to give out over them.
CREATE PROCEDURE h_p_Sc_ICMOWorkCompleteSetBySendGoods_Print(IN p_IDs VARCHAR(4000))
BEGIN
  SELECT c.HNumber AS 零件代码, c.HName AS 零件名称, c.HModel AS 零件规格,
    group_concat(DISTINCT t.HOrderProcNo ORDER BY t.HOrderProcNo) AS 订单跟踪号, sum(t.HSendQty) AS 板材发料数
  FROM Sc_ICMOWorkCompleteSetBySendGoods t LEFT JOIN h_v_IF_Material c ON c.HItemID = t.HMaterID
  WHERE find_in_set(t.HItemID, replace(p_IDs, ' ', '')) > 0
  GROUP BY t.HMaterID, c.HNumber, c.HName, c.HModel ORDER BY c.HModel, c.HNumber;
END //

-- 生产订单执行情况表: the task orders dated in the range (of the department and the material when given),
-- each with the products assembled for it (its assembly bills, one product a bill) against the plan;
-- 结案建议 marks an order that is fully made and not yet closed, and p_Type '建议' keeps only those.
CREATE PROCEDURE h_p_K3_Sc_ICMOStatusReport(IN p_DeptID VARCHAR(50), IN p_MaterID VARCHAR(50),
  IN p_BDate DATETIME, IN p_EDate DATETIME, IN p_Type VARCHAR(20))
BEGIN
  SELECT * FROM (
    SELECT v.单据号, v.日期, v.订单跟踪号, v.生产车间名称 AS 生产车间, v.产品代码, v.产品名称, v.规格型号,
      v.计量单位 AS 单位, v.计划生产数量 AS 计划数量, d.HDone AS 完工数量,
      greatest(v.计划生产数量 - d.HDone, 0) AS 未完工数量,
      CASE WHEN v.计划生产数量 > 0 THEN round(d.HDone * 100 / v.计划生产数量, 2) ELSE 0 END AS `完工率%`,
      v.计划开工日期, v.计划完工日期, v.状态,
      CASE WHEN v.状态 <> '结案' AND v.计划生产数量 > 0 AND d.HDone >= v.计划生产数量 THEN '建议结案' ELSE '' END AS 结案建议,
      v.hmainid
    FROM h_v_IF_ICMOBillList v
    JOIN (SELECT m.HInterID, (SELECT count(*) FROM Sc_AssemblyBillMain a WHERE a.HICMOInterID = m.HInterID
      AND a.HDeleteMan = '') AS HDone FROM Sc_ICMOBillMain m) d ON d.HInterID = v.hmainid
    WHERE v.状态 <> '作废' AND v.日期 >= date(p_BDate) AND v.日期 < date(p_EDate) + INTERVAL 1 DAY
      AND (ifnull(p_DeptID, '') IN ('', '0') OR v.hdeptid = p_DeptID)
      AND (ifnull(p_MaterID, '') IN ('', '0') OR v.hmaterid = p_MaterID)) r
  WHERE p_Type <> '建议' OR r.结案建议 <> ''
  ORDER BY r.日期, r.单据号;
END //

-- 重新同步: the ERP's task order of that number (K3.Sc_ICMOBill_K3Main, not voided) is copied into the
-- module's task orders: a new one, or over the one of that number while it is not checked. Its BOM is
-- the module's BOM of the ERP order's BOM number. Answers HBack 1 (done) or 2 (refused) and HBackRemark.
CREATE PROCEDURE h_p_WMS_ERPSourceBillToLocal(IN p_BillNo VARCHAR(100), IN p_BillType VARCHAR(20))
BEGIN
  DECLARE v_K3ID BIGINT DEFAULT NULL;
  DECLARE v_ID BIGINT DEFAULT NULL;
  DECLARE v_Checker VARCHAR(100) DEFAULT '';
  SELECT HInterID INTO v_K3ID FROM K3.Sc_ICMOBill_K3Main WHERE HBillNo = p_BillNo AND HDeleteMan = '' LIMIT 1;
  SELECT HInterID, HChecker INTO v_ID, v_Checker FROM Sc_ICMOBillMain WHERE HBillNo = p_BillNo LIMIT 1;
  IF p_BillType <> '3710' THEN
    SELECT '2' AS HBack, concat('不能同步此单据类型:', p_BillType) AS HBackRemark;
  ELSEIF v_K3ID IS NULL THEN
    SELECT '2' AS HBack, concat('ERP中没有此单据:', p_BillNo) AS HBackRemark;
  ELSEIF v_Checker <> '' THEN
    SELECT '2' AS HBack, concat('本地单据已审核，不能同步:', p_BillNo) AS HBackRemark;
  ELSE
    IF v_ID IS NULL THEN
      INSERT INTO Sc_ICMOBillMain (HBillNo, HBillType, HMaker, HMakeDate) VALUES (p_BillNo, '3710', 'ERP', now());
      SET v_ID = LAST_INSERT_ID();
    END IF;
    UPDATE Sc_ICMOBillMain m JOIN K3.Sc_ICMOBill_K3Main k ON k.HInterID = v_K3ID
    SET m.HDate = k.HDate, m.HYear = k.HYear, m.HPeriod = k.HPeriod, m.HRemark = k.HRemark,
      m.HMainSourceInterID = k.HInterID, m.HMainSourceBillNo = k.HBillNo, m.HMainSourceBillType = '85',
      m.HBeginDate = k.HBeginDate, m.HEndDate = k.HEndDate, m.HPlanBeginDate = k.HPlanBeginDate,
      m.HPlanEndDate = k.HPlanEndDate, m.HMaterID = k.HMaterID, m.HMaterNumber = k.HMaterNumber,
      m.HUnitID = k.HUnitID, m.HUnitNumber = k.HUnitNumber, m.HPlanQty = k.HPlanQty, m.HReadyQty = k.HReadyQty,
      m.HDeptID = k.HDeptID, m.HDeptNumber = k.HDeptNumber, m.HCenterID = k.HCenterID,
      m.HCenterNumber = k.HCenterNumber, m.HCusID = k.HCusID, m.HCusNumber = k.HCusNumber, m.HEmpID = k.HEmpID,
      m.HEmpNumber = k.HEmpNumber, m.HLevNum = k.HLevNum, m.HRoutingInterID = k.HRoutingInterID,
      m.HSeOrderBillNo = k.HSeOrderBillNo, m.HSeOrderInterID = k.HSeOrderInterID,
      m.HSeOrderEntryID = k.HSeOrderEntryID, m.HBomNumber = k.HBomNumber,
      m.HBomID = ifnull((SELECT min(b.HInterID) FROM Gy_ICBomBillMain b WHERE b.HBillNo = k.HBomNumber), 0),
      m.HUpDater = 'ERP', m.HUpDateDate = now()
    WHERE m.HInterID = v_ID;
    SELECT '1' AS HBack, concat('同步成功:', p_BillNo) AS HBackRemark;
  END IF;
END //

DELIMITER ;
