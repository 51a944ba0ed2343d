-- The lists of the output reports (产量汇报单) and the MES start bills (开工单): one row a bill
-- (these bills keep no entries, so hsubid is 0), hmainid its key, and the captions the lists
-- filter and show.
SET NAMES utf8mb4;

-- 开工单: the bill screen it opens (Sc_MESBeginWorkBill_Fast) takes product, process, workshop
-- and operator from K3.
CREATE VIEW h_v_Sc_MESBeginWorkBillList AS
SELECT m.HInterID AS hmainid, 0 AS hsubid, m.HBillNo AS 单据号, m.HDate AS 日期,
  m.HICMOInterID, m.HICMOBillNo AS 任务单号, m.HProcExchBillNo AS 流转卡号,
  m.HMaterID, mt.HNumber AS 产品代码, mt.HName AS 产品名称, mt.HModel AS 规格型号, m.HBatchNo AS 批号,
  m.HProcID, p.HNumber AS 工序代码, p.HName AS 工序, m.HDeptID, d.HName AS 车间,
  m.HGroupID, g.HName AS 班组, m.HEmpID, e.HName AS 操作员, m.HSourceID, sr.HName AS 生产资源,
  m.HBeginWorkTime AS 开工时间, m.HRemark AS 备注,
  m.HMaker AS 制单人, m.HChecker AS 审核人, m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人
FROM Sc_MESBeginWorkBillMain m
LEFT JOIN K3.Material mt ON mt.HItemID = m.HMaterID
LEFT JOIN K3.Process p ON p.HItemID = m.HProcID
LEFT JOIN K3.Department d ON d.HItemID = m.HDeptID
LEFT JOIN K3.Employee e ON e.HItemID = m.HEmpID
LEFT JOIN Gy_Group g ON g.HItemID = m.HGroupID
LEFT JOIN Gy_Source sr ON sr.HItemID = m.HSourceID;

-- 产量汇报单: the output of a flow-card process line.
CREATE VIEW h_v_Sc_ProcExchReportList AS
SELECT m.HInterID AS hmainid, 0 AS hsubid, m.HBillNo AS 单据号, m.HDate AS 日期,
  m.HProcExchInterID, m.HProcExchEntryID, m.HProcExchBillNo AS 流转卡号,
  m.HICMOInterID, m.HICMOBillNo AS 任务单号,
  m.HMaterID, mt.HNumber AS 产品代码, mt.HName AS 产品, mt.HModel AS 规格型号,
  m.HProcID, p.HNumber AS 工序代码, p.HName AS 工序, m.HEmpID, e.HName AS 职员,
  m.HQty AS 汇报数量, m.HBadCount AS 不良数量, m.HRemark AS 备注,
  m.HMaker AS 制单人, m.HChecker AS 审核人, m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人
FROM Sc_ProcExchReportMain m
LEFT JOIN Gy_Material mt ON mt.HItemID = m.HMaterID
LEFT JOIN Gy_Process p ON p.HItemID = m.HProcID
LEFT JOIN Gy_Employee e ON e.HItemID = m.HEmpID;
