-- ShadeLib.mdb: used by RepairMelroRiaDB
CREATE TABLE RecipeHead (
    strCode TEXT NOT NULL,
    strSerial TEXT NOT NULL,
    dwCostPerKg DOUBLE NOT NULL,
    PRIMARY KEY (strCode, strSerial, dwCostPerKg)
);
CREATE TABLE RecipeDet (
    strCode TEXT NOT NULL,
    strSerial TEXT NOT NULL,
    strProdCode TEXT NOT NULL,
    strProdName TEXT,
    dwRate DOUBLE,
    strUnit TEXT,
    Mark TEXT NOT NULL,
    dwCalWt DOUBLE,
    PRIMARY KEY (strCode, strSerial, strProdCode, Mark)
);
