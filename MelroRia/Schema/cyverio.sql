-- cyverio (SQL Server, through stubs/SqlServer): used by AlroNor (written by MSSQLSet's settings); the robot sets Take_t.TakeFlg
CREATE TABLE Take_t (
    RecipeCode TEXT,
    RecipeVer INT,
    RecipeName TEXT,
    PotSize TEXT,
    TakeFlg INT,
    RecordTime DATETIME,
    TakeTime DATETIME,
    LastUpdate DATETIME
);
CREATE TABLE Take_c (
    RecipeCode TEXT,
    RecipeVer INT,
    RecipeName TEXT,
    TakeFlg INT
);
