-- ShadeLibrary.mdb: used by RepairMelroRiaDB
CREATE TABLE RecipeHead (
    strShadeLibraryKey TEXT NOT NULL,
    strCode TEXT,
    lVersion INT,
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
    PRIMARY KEY (strShadeLibraryKey)
);
CREATE TABLE RecipeDet (
    strShadeLibraryKey TEXT NOT NULL,
    strCode TEXT,
    lVersion INT,
    nSide SMALLINT,
    lDetSeq INT NOT NULL,
    bManualSel BIT,
    lBottNo INT,
    strProdCode TEXT,
    dwRate DOUBLE,
    strUnit TEXT,
    dwCalWt DOUBLE,
    dwStrength DOUBLE,
    dwDispWt DOUBLE,
    PRIMARY KEY (strShadeLibraryKey, lDetSeq)
);
