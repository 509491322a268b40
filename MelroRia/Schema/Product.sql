-- Product.mdb: used by NormeNia, DalleTor, CydeRen, RepairMelroRiaDB
CREATE TABLE Product (
    strCode TEXT NOT NULL,
    strName TEXT,
    strType TEXT,
    dwStrength DOUBLE,
    dwSaturationFactor DOUBLE,
    lLifeHours INT,
    nCalUnit SMALLINT,
    dwMinConc DOUBLE,
    dwMaxConc DOUBLE,
    dwCostPerKg DOUBLE,
    wColorRed TINYINT,
    wColorGreen TINYINT,
    wColorBlue TINYINT,
    iRFID SMALLINT,
    iTowerPos SMALLINT,
    dtPowderDate DATETIME,
    lPowderLifeTime INT,
    PRIMARY KEY (strCode)
);
