-- Stand-in for the K3 ERP database: the base-data views the ClsK3_ view classes read.
CREATE VIEW h_v_K3_Customer AS SELECT * FROM Customer;
CREATE VIEW h_v_K3_Department AS SELECT * FROM Department;
CREATE VIEW h_v_K3_Employee AS SELECT * FROM Employee;
CREATE VIEW h_v_K3_Group AS SELECT * FROM WorkGroup;
CREATE VIEW h_v_K3_Material AS SELECT * FROM Material;
CREATE VIEW h_v_K3_Process AS SELECT * FROM Process;
CREATE VIEW h_v_K3_Supplier AS SELECT * FROM Supplier;
CREATE VIEW h_v_K3_Unit AS SELECT * FROM Unit;
CREATE VIEW h_v_K3_Warehouse AS SELECT * FROM Warehouse;
