-- The template of a user's supplementary material file (User/<login or ~>/UserMaterial), made into
-- DataMb/CustomMaterial.db by the build and copied by MaterialNavigationManager.GetMaterialLibrary.
-- Empty: the tables the supplementary materials are written to (CustomCLB, CustomCLZC, CLLB).
CREATE TABLE CLB (ID INTEGER PRIMARY KEY, CLDLBID INTEGER, CLLBID INTEGER, Sort INTEGER, CLBH TEXT, CLMC TEXT, CLDW TEXT, CLGG TEXT, PP TEXT, CLDJ REAL, LBMC TEXT, CLLB TEXT, PYM TEXT, RegDate TEXT, ModDate TEXT, IsDel TEXT);
CREATE TABLE CLZC (ID INTEGER PRIMARY KEY, ParentID INTEGER, CLBH TEXT, CLMC TEXT, CLGG TEXT, CLDW TEXT, CLDJ REAL, HL REAL, CLSL REAL, CLHJ REAL, CLLB TEXT, PP TEXT);
CREATE TABLE CLLB (ID INTEGER PRIMARY KEY, LBBM TEXT, CLLB TEXT, LBMC TEXT, ParentID TEXT, Sort INTEGER);
