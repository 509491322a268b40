-- icamsdb (SQL Server, through stubs/SqlServer): used by NormeNia
CREATE TABLE DiluteAreaState (
    MachineNo INT NOT NULL,
    BottleNo INT NOT NULL,
    Position INT,
    Area INT,
    PRIMARY KEY (MachineNo, BottleNo)
);
CREATE TABLE Solution (
    Id INT NOT NULL,
    MachineNo INT,
    BottNo INT,
    Position INT,
    ProdCode TEXT,
    Conc DOUBLE,
    ConcUnitBase INT,
    CurrStockWt DOUBLE,
    MakeDate DATETIME,
    LastDispDateTime DATETIME,
    MaxMakeWt DOUBLE,
    MakeProcess TEXT,
    SpecificGravity DOUBLE,
    RefreshSec INT,
    RefreshInterval INT,
    DiluteProcess TEXT,
    DyePot TEXT,
    RfidScan INT,
    DiluteFrom INT,
    DiluteFromMachine INT,
    DiluteFromStd BIT,
    LastChanged DATETIME,
    PRIMARY KEY (Id)
);
CREATE TABLE Product (
    Id INT NOT NULL,
    BottleNo INT,
    Code TEXT,
    Name TEXT,
    Type TEXT,
    LifeHours INT,
    LastChanged DATETIME,
    PRIMARY KEY (Id)
);
CREATE TABLE Process (
    Id INT NOT NULL,
    Name TEXT,
    Type TEXT,
    LastChanged DATETIME,
    PRIMARY KEY (Id)
);
CREATE TABLE ProcessDetails (
    Id INT NOT NULL,
    ProcessId INT,
    Step INT,
    Type TEXT,
    OldType TEXT,
    PercentOrMin DECIMAL,
    Temperature INT,
    LastChanged DATETIME,
    PRIMARY KEY (Id)
);
