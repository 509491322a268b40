-- CPTSDUTL.mdb (JalbeZo opens it as CptSDUtl.mdb): used by JalbeZo, CydeRen
CREATE TABLE CPTSD96PARA (
    nWksNo SMALLINT,
    nModel SMALLINT,
    nByScaleNo SMALLINT,
    nDyeComPortNo SMALLINT
);
