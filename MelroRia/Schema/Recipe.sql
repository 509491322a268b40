-- Recipe.mdb: used by AlroNor, DalleTor, CydeRen, RecipeRemovalTool, RepairMelroRiaDB
CREATE TABLE RecipeHead (
    strCode TEXT NOT NULL,
    lVersion INT NOT NULL,
    strName TEXT,
    strSubstateCode TEXT,
    strOperator TEXT,
    strCustomer TEXT,
    dwSampleWt DOUBLE,
    dwLiquidRatio DOUBLE,
    dwTotalWt DOUBLE,
    dtModifyDate DATETIME,
    dwCostPerKg DOUBLE,
    strUser1 TEXT,
    strUser2 TEXT,
    strUser3 TEXT,
    bAddWater BIT,
    strPotCode TEXT,
    dwStdDispWt DOUBLE,
    lDispFlag INT,
    PRIMARY KEY (strCode, lVersion)
);
CREATE TABLE RecipeDet (
    strCode TEXT NOT NULL,
    lVersion INT NOT NULL,
    nSide SMALLINT NOT NULL,
    lDetSeq INT NOT NULL,
    bManualSel BIT,
    lBottNo INT,
    strProdCode TEXT,
    dwRate DOUBLE,
    strUnit TEXT,
    dwCalWt DOUBLE,
    dwStrength DOUBLE,
    dwDispWt DOUBLE,
    PRIMARY KEY (strCode, lVersion, nSide, lDetSeq)
);
