-- Process.mdb: used by NormeNia
CREATE TABLE Process (
    strCode TEXT,
    nStep SMALLINT,
    strType TEXT,
    nPercentOrMin DOUBLE,
    nTemperature SMALLINT
);
