-- Solution.mdb: used by NormeNia, DalleTor, AlreRex, CydeRen, RepairMelroRiaDB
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
