-- Product.mdb: used by 004, 005, 010, 015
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
