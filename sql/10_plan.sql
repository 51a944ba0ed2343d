-- 生产资源产能: what a production resource turns out of a product at a process step an hour (HWorkQty)
-- and the hours it works a day (HWorkTimes). Read by ClsSc_ICMOSortBill.GetSourceWorkQty (总工时 of the
-- dispatch bill) and h_p_GetSourceTimeQty (the resources still free on a day).
CREATE TABLE Gy_SourceWorkQty (
  HSourceID BIGINT NOT NULL DEFAULT 0,
  HMaterID BIGINT NOT NULL DEFAULT 0,
  HProcID BIGINT NOT NULL DEFAULT 0,
  HWorkQty DECIMAL(28,10) NOT NULL DEFAULT 0,
  HWorkTimes DECIMAL(28,10) NOT NULL DEFAULT 0,
  PRIMARY KEY (HSourceID, HMaterID, HProcID)
);
