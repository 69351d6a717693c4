-- The information-price material library of 广西壮族自治区 (TypeName s8204), made into 广西信息价.x13
-- by the build; laid out as the material library.
CREATE TABLE tb_DBInfo (ID TEXT, BH TEXT, DataName TEXT, ProjectName TEXT, ResourceType TEXT, Specialty TEXT, TypeSort INTEGER, TypeName TEXT, DataSort INTEGER, ValuModel TEXT, State INTEGER, TemplateKind TEXT, Ver TEXT, IsUserAdded INTEGER, ListingDB TEXT, RationDB TEXT, MaterialDB TEXT, ReleDate TEXT, PayTaxMode TEXT, MatchMode TEXT, IsAreaVal INTEGER, IsSinglecity INTEGER);
INSERT INTO tb_DBInfo VALUES ('GXXXJ', 'GXXXJ', '广西信息价', '广西壮族自治区', '', '', 0, 's8204', 0, '', 1, '', '2024', 0, '', '', '', NULL, '', '', 0, 0);

CREATE TABLE t_GCHZRWB (ID INTEGER PRIMARY KEY, 材料编号 TEXT, 材料名称 TEXT, 规格型号 TEXT, 单位 TEXT, 单价 REAL, 类型 TEXT, LBBM TEXT);
INSERT INTO t_GCHZRWB VALUES (1, '04010101', '水泥', '32.5', 't', 480.0, '材料', '0401');
INSERT INTO t_GCHZRWB VALUES (2, '04030101', '中砂', '', 'm3', 135.0, '材料', '0403');
