-- CPTSDUTL.mdb (007 opens it as CptSDUtl.mdb): used by 007, 010
CREATE TABLE CPTSD96PARA (
    nWksNo SMALLINT,
    nModel SMALLINT,
    nByScaleNo SMALLINT,
    nDyeComPortNo SMALLINT
);
