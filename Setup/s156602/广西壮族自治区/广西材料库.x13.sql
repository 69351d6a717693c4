-- The material library of 广西壮族自治区 (TypeName s159064), made into 广西材料库.x13 by the build.
-- t_GCHZRWB holds the materials under the column names their readers take (DatUtils); 材料汇总.还原材料
-- finds a material by its code in LBBM (CLBBll.GetListByCLBH) and reads its unit as 计量单位.
CREATE TABLE tb_DBInfo (ID TEXT, BH TEXT, DataName TEXT, ProjectName TEXT, ResourceType TEXT, Specialty TEXT, TypeSort INTEGER, TypeName TEXT, DataSort INTEGER, ValuModel TEXT, State INTEGER, TemplateKind TEXT, Ver TEXT, IsUserAdded INTEGER, ListingDB TEXT, RationDB TEXT, MaterialDB TEXT, ReleDate TEXT, PayTaxMode TEXT, MatchMode TEXT, IsAreaVal INTEGER, IsSinglecity INTEGER);
INSERT INTO tb_DBInfo VALUES ('GXCL', 'GXCL', '广西材料库', '广西壮族自治区', '', '', 0, 's159064', 0, '', 1, '', '2024', 0, '', '', '', NULL, '', '', 0, 0);

CREATE TABLE t_GCHZRWB (ID INTEGER PRIMARY KEY, 材料编号 TEXT, 材料名称 TEXT, 规格型号 TEXT, 单位 TEXT, 单价 REAL, 类型 TEXT, LBBM TEXT, 计量单位 TEXT);
INSERT INTO t_GCHZRWB VALUES (1, '00010101', '综合工日', '', '工日', 120.0, '人工', '00010101', '工日');
INSERT INTO t_GCHZRWB VALUES (2, '04010101', '水泥', '32.5', 't', 450.0, '材料', '04010101', 't');
INSERT INTO t_GCHZRWB VALUES (3, '04030101', '中砂', '', 'm3', 120.0, '材料', '04030101', 'm3');
