-- The template of a user's supplementary quota file (User/<login or ~>/UserRation), made into
-- DataMb/CustomRation.db by the build and copied by RationNavigationManager.GetCustomRationLibrary.
-- Empty: the tables the supplementary quotas are written to (CustomRation, CustomRationContent).
CREATE TABLE CustomRation (ID INTEGER PRIMARY KEY, BH TEXT, RCID INTEGER, Idx INTEGER, MC TEXT, DW TEXT, JXF REAL, CLF REAL, ZHJ REAL, DJ REAL, RGF REAL, Workid INTEGER, PYM TEXT, Descr TEXT, jbdw TEXT, GZNR TEXT, BZ TEXT, dwxs INTEGER, LB TEXT);
CREATE TABLE customration_content_part (ID INTEGER PRIMARY KEY, RatId INTEGER, MatBH TEXT, ZC TEXT, HL REAL, Idx INTEGER, CLMC TEXT, CLGG TEXT, CLDW TEXT, CLDJ REAL, CLHJ REAL, CLLB TEXT, PP TEXT);
CREATE TABLE customration_zc_part (ID INTEGER PRIMARY KEY, ParentId INTEGER, MatBH TEXT, ZC TEXT, HL REAL, Idx INTEGER, CLMC TEXT, CLGG TEXT, CLDW TEXT, CLDJ REAL, CLHJ REAL, CLLB TEXT, PP TEXT);
