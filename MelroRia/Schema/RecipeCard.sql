-- RecipeCard.mdb: used by RepairMelroRiaDB
CREATE TABLE CardHeadTemp (
    CardNo TEXT NOT NULL,
    PoNo TEXT,
    SequenceNo INT,
    CustomerID TEXT,
    Material TEXT,
    Vendor TEXT,
    Temprature TEXT,
    Page SMALLINT NOT NULL,
    PRIMARY KEY (CardNo, Page)
);
CREATE TABLE Customer (
    CustomerID TEXT NOT NULL,
    PRIMARY KEY (CustomerID)
);
CREATE TABLE Material (
    Material TEXT NOT NULL,
    PRIMARY KEY (Material)
);
CREATE TABLE RecipeCardDet (
    CardNo TEXT NOT NULL,
    strCode TEXT NOT NULL,
    strSerial TEXT NOT NULL,
    ShadeType TEXT,
    SpecialRecipe TEXT,
    SRPercentage DOUBLE,
    Page SMALLINT,
    PRIMARY KEY (CardNo, strCode, strSerial)
);
CREATE TABLE RecipeCardHead (
    CardNo TEXT NOT NULL,
    PoNo TEXT,
    SequenceNo INT,
    CustomerID TEXT,
    Material TEXT,
    Vendor TEXT,
    Temprature TEXT,
    Page SMALLINT NOT NULL,
    dwCostPerKg DOUBLE,
    PRIMARY KEY (CardNo, Page)
);
CREATE TABLE RecipeDet (
    strCode TEXT NOT NULL,
    strSerial TEXT NOT NULL,
    strProdCode TEXT NOT NULL,
    strProdName TEXT,
    dwRate DOUBLE,
    strUnit TEXT,
    Mark TEXT NOT NULL,
    ShadeType TEXT,
    strSerial2 TEXT,
    SpecialRecipe TEXT,
    SRPercentage DOUBLE,
    dwCostPerKg DOUBLE,
    dwCalWt DOUBLE,
    PRIMARY KEY (strCode, strSerial, strProdCode, Mark)
);
CREATE TABLE RecipeHeadTemp (
    strCode TEXT NOT NULL,
    strSerial TEXT NOT NULL,
    ShadeType TEXT,
    dwCostPerKg DOUBLE,
    PRIMARY KEY (strCode, strSerial)
);
CREATE TABLE Sequency (
    Date DATETIME NOT NULL,
    No INT NOT NULL,
    PRIMARY KEY (Date, No)
);
CREATE TABLE ShadeType (
    ShadeType TEXT NOT NULL,
    PRIMARY KEY (ShadeType)
);
CREATE TABLE Tempurature (
    Tempurature TEXT NOT NULL,
    PRIMARY KEY (Tempurature)
);
CREATE TABLE Vendor (
    Vendor TEXT NOT NULL,
    PRIMARY KEY (Vendor)
);
