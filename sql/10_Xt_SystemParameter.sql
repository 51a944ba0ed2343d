-- 公司名称 (WMS_CampanyName): the flow card's rules differ for some companies; empty by default.
-- The flow card screen refuses to start a card from a task order when the parameter is missing.
INSERT INTO Xt_SystemParameter (HKey, HValue) VALUES ('WMS_CampanyName', '');
