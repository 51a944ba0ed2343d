-- The base-data views the DAL view classes read (h_v_Gy_: the module's own; h_v_IF_: the same data as
-- the ERP interface hands it over), and the source-bill view of the CRM complaint bills.
SET NAMES utf8mb4;
CREATE VIEW h_v_Gy_AreaSet AS SELECT * FROM Gy_AreaSet;
CREATE VIEW h_v_Gy_BadReason AS SELECT * FROM Gy_BadReason;
CREATE VIEW h_v_Gy_ConkReason AS SELECT * FROM Gy_ConkReason;
CREATE VIEW h_v_Gy_Customer AS SELECT * FROM Gy_Customer;
CREATE VIEW h_v_Gy_Department AS SELECT * FROM Gy_Department;
CREATE VIEW h_v_Gy_Employee AS SELECT * FROM Gy_Employee;
CREATE VIEW h_v_Gy_EquipMent AS SELECT * FROM Gy_EquipMent;
CREATE VIEW h_v_Gy_Group AS SELECT * FROM Gy_Group;
CREATE VIEW h_v_Gy_Material AS SELECT * FROM Gy_Material;
CREATE VIEW h_v_Gy_PackType AS SELECT * FROM Gy_PackType;
CREATE VIEW h_v_Gy_Process AS SELECT * FROM Gy_Process;
CREATE VIEW h_v_Gy_Project AS SELECT * FROM Gy_Project;
CREATE VIEW h_v_Gy_Property AS SELECT * FROM Gy_Property;
CREATE VIEW h_v_Gy_QCCheckClass AS SELECT * FROM Gy_QCCheckClass;
CREATE VIEW h_v_Gy_QCCheckItem AS SELECT * FROM Gy_QCCheckItem;
CREATE VIEW h_v_Gy_QCCheckProject AS SELECT * FROM Gy_QCCheckProject;
CREATE VIEW h_v_Gy_QCResult AS SELECT * FROM Gy_QCResult;
CREATE VIEW h_v_Gy_Repair AS SELECT * FROM Gy_Repair;
CREATE VIEW h_v_Gy_RoutingGroup AS SELECT * FROM Gy_RoutingGroup;
CREATE VIEW h_v_Gy_Source AS SELECT * FROM Gy_Source;
CREATE VIEW h_v_Gy_StockPlaceGroup AS SELECT * FROM Gy_StockPlaceGroup;
CREATE VIEW h_v_Gy_StockPlace AS SELECT * FROM Gy_StockPlace;
CREATE VIEW h_v_Gy_Supplier AS SELECT * FROM Gy_Supplier;
CREATE VIEW h_v_Gy_Unit AS SELECT * FROM Gy_Unit;
CREATE VIEW h_v_Gy_Warehouse AS SELECT * FROM Gy_Warehouse;
CREATE VIEW h_v_Gy_WorkCenter AS SELECT * FROM Gy_WorkCenter;
CREATE VIEW h_v_IF_Customer AS SELECT * FROM Gy_Customer;
CREATE VIEW h_v_IF_Department AS SELECT * FROM Gy_Department;
CREATE VIEW h_v_IF_Employee AS SELECT * FROM Gy_Employee;
CREATE VIEW h_v_IF_Group AS SELECT * FROM Gy_Group;
CREATE VIEW h_v_IF_Material AS SELECT * FROM Gy_Material;
CREATE VIEW h_v_IF_Mould AS SELECT * FROM Gy_Mould;
CREATE VIEW h_v_IF_Process AS SELECT * FROM Gy_Process;
CREATE VIEW h_v_IF_Source AS SELECT * FROM Gy_Source;
CREATE VIEW h_v_IF_Supplier AS SELECT * FROM Gy_Supplier;
CREATE VIEW h_v_IF_Unit AS SELECT * FROM Gy_Unit;
CREATE VIEW h_v_IF_Warehouse AS SELECT * FROM Gy_Warehouse;
CREATE VIEW h_v_IF_WorkCenter AS SELECT * FROM Gy_WorkCenter;
CREATE VIEW h_v_IF_WorkType AS SELECT * FROM Gy_WorkType;

CREATE VIEW h_v_Crm_CusAppealDisposeBillList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, m.HBillNo AS 单据号, m.HDate AS 日期,
  m.HCusID, c.HName AS 客户, s.HMaterID, mt.HNumber AS 产品代码, mt.HName AS 产品名称, mt.HModel AS 规格型号,
  s.HUnitID, u.HName AS 计量单位, s.HQty AS 数量, s.HBatchNo AS 批次, s.HRelationQty AS 关联数量
FROM Crm_CusAppealDisposeBillMain m
JOIN Crm_CusAppealDisposeBillSub s ON s.HInterID = m.HInterID
LEFT JOIN Gy_Customer c ON c.HItemID = m.HCusID
LEFT JOIN Gy_Material mt ON mt.HItemID = s.HMaterID
LEFT JOIN Gy_Unit u ON u.HItemID = s.HUnitID;
