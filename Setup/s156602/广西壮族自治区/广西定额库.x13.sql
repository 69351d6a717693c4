-- The quota library of 广西壮族自治区 (TypeName s159096), made into 广西定额库.x13 by the build.
-- Its Specialty is the quota-library name a unit project carries (Info.Ration, specialtySetting.xml),
-- its MaterialDB the material library beside it. RationCatalog holds the chapters, Ration the
-- quotas (RAT_CATALOG_ID their chapter; FBH_BH and deid their code). No resource lines: their
-- reader (RationContent.GetFullRationContent) builds its condition from hidden-string fields
-- (ChineseStr), which never match (README).
CREATE TABLE tb_DBInfo (ID TEXT, BH TEXT, DataName TEXT, ProjectName TEXT, ResourceType TEXT, Specialty TEXT, TypeSort INTEGER, TypeName TEXT, DataSort INTEGER, ValuModel TEXT, State INTEGER, TemplateKind TEXT, Ver TEXT, IsUserAdded INTEGER, ListingDB TEXT, RationDB TEXT, MaterialDB TEXT, ReleDate TEXT, PayTaxMode TEXT, MatchMode TEXT, IsAreaVal INTEGER, IsSinglecity INTEGER);
INSERT INTO tb_DBInfo VALUES ('GXDE', 'GXDE', '广西定额库', '广西壮族自治区', '', 'R1', 0, 's159096', 0, '', 1, '', '2024', 0, '', '', 's156602/广西壮族自治区/广西材料库.x13', NULL, '', '', 0, 0);

CREATE TABLE RationCatalog (ID INTEGER PRIMARY KEY, idx INTEGER, name TEXT, ParentID INTEGER, Descr TEXT, Condition TEXT);
INSERT INTO RationCatalog VALUES (1, 1, '土石方工程', NULL, '', '');
INSERT INTO RationCatalog VALUES (2, 2, '砌筑工程', NULL, '', '');

CREATE TABLE Ration (ID INTEGER PRIMARY KEY, RAT_CATALOG_ID INTEGER, FBH_BH TEXT, deid TEXT, BH_BM TEXT, MC TEXT, DW TEXT, LB TEXT, GZNR TEXT, DJ REAL, RGF REAL, CLF REAL, JXF REAL, PYM TEXT, Idx INTEGER);
INSERT INTO Ration VALUES (1, 1, 'A1-1', 'A1-1', '', '人工平整场地', '100m2', '', '标高在±30cm以内的挖、填、找平', 360.0, 360.0, 0.0, 0.0, 'RGPZCD', 1);
INSERT INTO Ration VALUES (2, 1, 'A1-2', 'A1-2', '', '人工挖土方', '100m3', '', '挖土、抛土、修整底边', 2400.0, 2400.0, 0.0, 0.0, 'RGWTF', 2);
INSERT INTO Ration VALUES (3, 2, 'A3-1', 'A3-1', '', '砖基础', '10m3', '', '调、运、铺砂浆，运、砌砖', 2163.0, 1200.0, 963.0, 0.0, 'ZJC', 3);
