-- The customer database of both screens, for SQLite (the OleDb replacement in stubs/ opens it).
-- Make it with: sqlite3 CustomerData.db < schema.sql

CREATE TABLE UCGrouMast (GrouID INTEGER PRIMARY KEY, GrouCode TEXT NOT NULL UNIQUE, GrouName TEXT, Mobi1 TEXT, EmaiTo TEXT);

-- MembInde 1 is the group head; RelaCode 1 is Self.
CREATE TABLE UCGrouDeta (MembID INTEGER PRIMARY KEY, GrouID INTEGER NOT NULL REFERENCES UCGrouMast (GrouID),
    MembInde INTEGER, ShorName TEXT, FullName TEXT, RelaCode INTEGER, ReliCode INTEGER, LangCode INTEGER,
    PersMobi TEXT, BusiMobi TEXT, PersEmai TEXT, BusiEmai TEXT,
    SendSMSOnPers BOOLEAN NOT NULL DEFAULT 0, SendSMSOnBusi BOOLEAN NOT NULL DEFAULT 0, IsDead BOOLEAN NOT NULL DEFAULT 0,
    BirtDate DATETIME, BirtDateGree DATETIME, DeatDate DATETIME, PAN TEXT,
    ResiAddrID INTEGER, OffiAddrID INTEGER, CommAddrID INTEGER);

CREATE TABLE ULGrouDeta (MembID INTEGER PRIMARY KEY, AdhaarCardNo TEXT, FName TEXT, MName TEXT);
CREATE TABLE Tel (FAMILYCODE TEXT, PAGER_NO TEXT, EMAIL TEXT);
CREATE TABLE PlanIds (Plan INTEGER, settings TEXT);

CREATE TABLE UCAddrMast (AddrID INTEGER PRIMARY KEY, SubAreaID INTEGER, City TEXT, StatID INTEGER, CounID INTEGER, Pincode TEXT);
CREATE TABLE UCAreaMast (AreaID INTEGER PRIMARY KEY, AreaName TEXT NOT NULL, AreaShorName TEXT);
CREATE TABLE UCSubAreaMast (SubAreaID INTEGER PRIMARY KEY, AreaID INTEGER REFERENCES UCAreaMast (AreaID), SubAreaName TEXT NOT NULL,
    City TEXT, StatID INTEGER, CounID INTEGER, Pincode TEXT);

-- Lookups, read by name.
CREATE TABLE vwStates (StatID INTEGER PRIMARY KEY, StatName TEXT);
CREATE TABLE vwCountry (CounID INTEGER PRIMARY KEY, Description TEXT);
CREATE TABLE vwRelations (RelaID INTEGER PRIMARY KEY, Relation TEXT);
CREATE TABLE vwReligions (ReliID INTEGER PRIMARY KEY, Religion TEXT);
CREATE TABLE vwLanguage (LangID INTEGER PRIMARY KEY, LanguageDes TEXT);

-- Each member with the residence (1) and office (2) address; AreaID and SubAreaID are the residence's.
CREATE VIEW vwGrouAddrDetails AS
SELECT g.GrouCode, d.ShorName, d.MembID, d.MembInde, s1.AreaID, a1.SubAreaID,
    r1.AreaName AS AreaName1, s1.SubAreaName AS SubArea1, a1.City AS City1, a1.Pincode AS Pincode1, a1.StatID AS StatID1, a1.CounID AS CounID1,
    r2.AreaName AS AreaName2, s2.SubAreaName AS SubArea2, a2.City AS City2, a2.Pincode AS Pincode2, a2.StatID AS StatID2, a2.CounID AS CounID2
FROM UCGrouDeta AS d JOIN UCGrouMast AS g ON g.GrouID = d.GrouID
    LEFT JOIN UCAddrMast AS a1 ON a1.AddrID = d.ResiAddrID LEFT JOIN UCSubAreaMast AS s1 ON s1.SubAreaID = a1.SubAreaID
    LEFT JOIN UCAreaMast AS r1 ON r1.AreaID = s1.AreaID
    LEFT JOIN UCAddrMast AS a2 ON a2.AddrID = d.OffiAddrID LEFT JOIN UCSubAreaMast AS s2 ON s2.SubAreaID = a2.SubAreaID
    LEFT JOIN UCAreaMast AS r2 ON r2.AreaID = s2.AreaID;

-- Saved queries, run by name as stored procedures with @name parameters. A parameter that the
-- caller does not pass is NULL, and the column it sets then stays as it is.
CREATE TABLE QueryDefs (Name TEXT PRIMARY KEY, SQL TEXT NOT NULL);
INSERT INTO QueryDefs (Name, SQL) VALUES
('vwArea', 'SELECT AreaID, AreaName AS Area FROM UCAreaMast ORDER BY AreaName'),
('vwSubArea', 'SELECT s.SubAreaID, s.SubAreaName FROM UCSubAreaMast AS s LEFT JOIN UCAreaMast AS a ON a.AreaID = s.AreaID
    WHERE s.AreaID = @AreaID OR a.AreaName = @AreaName ORDER BY s.SubAreaName'),
('SpUpdateSubAreaId', 'UPDATE UCAddrMast SET SubAreaID = @SubAreaID WHERE AddrID IN (@ResiAddrID, @OffiAddrID)'),
('SpUpdateUcAddrMast', 'UPDATE UCAddrMast SET SubAreaID = @SubAreaID, City = COALESCE(@City, City), StatID = COALESCE(@StatID, StatID),
    CounID = COALESCE(@CounID, CounID), Pincode = COALESCE(@PinCode, Pincode) WHERE AddrID IN (@ResiAddrID, @OffiAddrID, @AddrID)'),
('SpUpdateRelations', 'UPDATE UCGrouDeta SET RelaCode = @RelaCode WHERE MembID = @MembID'),
('SpUpdateReligions', 'UPDATE UCGrouDeta SET ReliCode = @ReliCode, LangCode = COALESCE(@LangCode, LangCode) WHERE MembID = @MembID'),
('SpUpdateUcGrouDeta', 'UPDATE UCGrouDeta SET BirtDate = @BirtDate, BirtDateGree = @BirtDateGree, PAN = @PAN, BusiMobi = @BusiMobi,
    PersMobi = @PersMobi, PersEmai = @PersEmai, BusiEmai = @BusiEmai, SendSMSOnPers = COALESCE(@SendSMSOnPers, SendSMSOnPers),
    SendSMSOnBusi = COALESCE(@SendSMSOnBusi, SendSMSOnBusi), IsDead = COALESCE(@IsDead, IsDead),
    DeatDate = IIf(@IsDead IS NULL, DeatDate, @DeatDate) WHERE MembID = @MembID'),
('SpUpdateTel', 'UPDATE Tel SET PAGER_NO = @PAGER_NO, EMAIL = @EMAIL WHERE FAMILYCODE = @FAMILYCODE'),
('SpUpdateULGrouDeta', 'INSERT OR REPLACE INTO ULGrouDeta (MembID, AdhaarCardNo, FName, MName) VALUES (@MembID, @AdhaarCardNo, @FName, @MName)'),
('SpUpdateUcGrouMast', 'UPDATE UCGrouMast SET Mobi1 = @Mobi1, EmaiTo = @EmaiTo WHERE GrouCode = @GrouCode'),
('SpCustAreaDetails', 'SELECT u.GrouCode AS GroupCode, d.FullName AS [Member Name], m.AreaName, s.SubAreaName, s.City, s.Pincode,
    v.StatName AS State, c.Description AS Country FROM ((((((UCGrouDeta AS d LEFT JOIN UCGrouMast AS u ON d.GrouID = u.GrouID)
    LEFT JOIN UCAddrMast AS a ON a.AddrID = d.CommAddrID) LEFT JOIN UCSubAreaMast AS s ON a.SubAreaID = s.SubAreaID)
    LEFT JOIN UCAreaMast AS m ON s.AreaID = m.AreaID) LEFT JOIN vwStates AS v ON v.StatID = s.StatID)
    LEFT JOIN vwCountry AS c ON c.CounID = s.CounID) ORDER BY GrouCode'),
('SpCustRelation', 'SELECT u.GrouCode AS [GroupCode], d.FullName AS [Member Name], IIf(d.RelaCode = 1, ''Self'', r.Relation) AS [Relation]
    FROM ((UCGrouDeta AS d LEFT JOIN UCGrouMast AS u ON d.GrouID = u.GrouID) LEFT JOIN vwRelations AS r ON r.RelaID = d.RelaCode)
    ORDER BY GrouCode'),
('SpCustReligion', 'SELECT u.GrouCode AS [GroupCode], d.FullName AS [Member Name], v.Religion AS [Religion]
    FROM ((UCGrouDeta AS d LEFT JOIN UCGrouMast AS u ON d.GrouID = u.GrouID) LEFT JOIN vwReligions AS v ON v.ReliID = d.ReliCode)
    ORDER BY GrouCode'),
('SpCustOtherDetails', 'SELECT u.GrouCode AS GroupCode, d.FullName AS [Member Name], d.PersMobi AS [Personal Mobile],
    d.BusiMobi AS [Office Mobile], d.PersEmai AS [Personal Email], d.BusiEmai AS [Office Email],
    IIf(IsNull(d.BirtDate), Null, IIf(CDate(d.BirtDate), d.BirtDate, Null)) AS [DOB Record],
    IIf(IsNull(d.BirtDateGree), Null, IIf(CDate(d.BirtDateGree), d.BirtDateGree, Null)) AS [DOB Actual], d.PAN AS PAN
    FROM (UCGrouDeta AS d LEFT JOIN UCGrouMast AS u ON d.GrouID = u.GrouID) ORDER BY GrouCode');
