CREATE TABLE Lj_Survey (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    Survey_Name TEXT,
    Survey_Sponsor TEXT,
    Survey_OutCount INTEGER DEFAULT 0,
    Survey_Count INTEGER DEFAULT 0,
    Survey_TitleCount INTEGER DEFAULT 0,
    Survey_DateTime TEXT DEFAULT (datetime('now', 'localtime'))
);
CREATE TABLE Lj_Title (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    Title_Sid INTEGER,
    Title_Content TEXT,
    Title_Type TEXT,
    Title_IsAddTSt TEXT,
    Title_Order INTEGER DEFAULT 0,
    Title_Datetime TEXT DEFAULT (datetime('now', 'localtime'))
);
CREATE TABLE Lj_Result (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    Result_Sid INTEGER,
    Result_Tid INTEGER,
    Result_Content TEXT,
    Result_Count INTEGER DEFAULT 0
);
CREATE TABLE Lj_TitleStorage (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    TitleSt_Title TEXT,
    TitleSt_Type TEXT,
    TitleSt_TRContent TEXT,
    TitleSt_DateTime TEXT DEFAULT (datetime('now', 'localtime'))
);
