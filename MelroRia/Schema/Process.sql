-- Process.mdb: used by 004
CREATE TABLE Process (
    strCode TEXT,
    nStep SMALLINT,
    strType TEXT,
    nPercentOrMin DOUBLE,
    nTemperature SMALLINT
);
