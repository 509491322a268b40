-- Solution.mdb: used by 004, 005, 009, 010, 015
CREATE TABLE Solution (
    lBottNo INT NOT NULL,
    lPosition INT,
    strProdCode TEXT,
    dwConc DOUBLE,
    nConcUnitBase SMALLINT,
    dwCurrStockWt DOUBLE,
    dtMakeDate DATETIME,
    dtLastDispDateTime DATETIME,
    dwMaxMakeWt DOUBLE,
    strMakeProcess TEXT,
    dwSpecificGravity DOUBLE,
    lRefreshSec INT,
    lRefreshInterval INT,
    strDiluteProcess TEXT,
    strDyePot TEXT,
    lRFID INT,
    lMachineNo INT,
    lDiluteFromMachine INT,
    lDiluteFromBottle INT,
    PRIMARY KEY (lBottNo)
);
