-- The bill library of 广西壮族自治区 (TypeName s159074), made into 广西清单库.x13 by the build.
-- tb_DBInfo describes the library (DBInfoUtils); Catalog holds the chapters (ID is the code
-- prefix of their bills; 编号 and Name, its code and its name, are read by 工程量.清单整理),
-- Listing the bills, Properties/ListingProperties their features, which ship
-- empty: no reader of the feature rows (ListingProperties.GetPropertiesByListingID: Name, Units, Value,
-- ListingID, Notes) reads those columns - the bill screen's features tab reads hidden-string keys, the
-- batch call's GetListingXmtz BH and NR, the batch-call features dialog ProjectName and an empty name -
-- so a feature row would break the bill screen whenever its bill is focused.
CREATE TABLE tb_DBInfo (ID TEXT, BH TEXT, DataName TEXT, ProjectName TEXT, ResourceType TEXT, Specialty TEXT, TypeSort INTEGER, TypeName TEXT, DataSort INTEGER, ValuModel TEXT, State INTEGER, TemplateKind TEXT, Ver TEXT, IsUserAdded INTEGER, ListingDB TEXT, RationDB TEXT, MaterialDB TEXT, ReleDate TEXT, PayTaxMode TEXT, MatchMode TEXT, IsAreaVal INTEGER, IsSinglecity INTEGER);
INSERT INTO tb_DBInfo VALUES ('GXQD', 'GXQD', '广西清单库', '广西壮族自治区', '', 'R1', 0, 's159074', 0, '', 1, '', '2024', 0, '', '', '', NULL, '', '', 0, 0);

CREATE TABLE Catalog (ID TEXT, Idx INTEGER, Name TEXT, ParentID TEXT, Notes TEXT, Code TEXT, Dq TEXT, IsData TEXT, 编号 TEXT, 父级编号 TEXT);
INSERT INTO Catalog VALUES ('0101', 1, '土石方工程', NULL, '', '0101', '', '1', '0101', NULL);
INSERT INTO Catalog VALUES ('010101', 2, '土方工程', '0101', '', '010101', '', '1', '010101', '0101');

CREATE TABLE Listing (ID INTEGER PRIMARY KEY, CatalogID TEXT, ZYID INTEGER, BH TEXT, MC TEXT, DW TEXT, JSGZ TEXT, PYM TEXT, DQ TEXT, Notes TEXT, Idx INTEGER, ZJID INTEGER);
INSERT INTO Listing VALUES (1, '010101', 1, '010101001', '平整场地', 'm2', '按设计图示尺寸以建筑物首层建筑面积计算', 'PZCD', '', '', 1, 0);
INSERT INTO Listing VALUES (2, '010101', 1, '010101002', '挖一般土方', 'm3', '按设计图示尺寸以体积计算', 'WYBTF', '', '', 2, 0);

CREATE TABLE Properties (ID INTEGER PRIMARY KEY, Name TEXT, Units TEXT, Value TEXT, Idx INTEGER, Shows INTEGER, ValueType TEXT, Label TEXT);
CREATE TABLE ListingProperties (ListingID INTEGER, PropertiesID INTEGER, Idx INTEGER, Notes TEXT);

CREATE TABLE Unit (UnitID INTEGER PRIMARY KEY, Unit TEXT);
CREATE TABLE WorkContents (WorkContentsID INTEGER PRIMARY KEY, WorkContents TEXT, UnitID INTEGER, Money REAL, IsDefault INTEGER, Notes TEXT);
CREATE TABLE ListingWorkContents (ListingID INTEGER, WorkContentsID INTEGER, Idx INTEGER, Notes TEXT, ListingType INTEGER);
