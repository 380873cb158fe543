-- The program's database: recipes, their backups, users and recipe logs.
-- Times are text such as '2026-12-01 10:00:00'.
CREATE TABLE IF NOT EXISTS Product (
    Id           INTEGER PRIMARY KEY AUTOINCREMENT,
    CreationTime TEXT NOT NULL,
    ProductID    TEXT,
    ProductName  TEXT,
    DT           TEXT,
    HR           TEXT,
    LoadTime     TEXT NOT NULL,
    SaveTime     TEXT
);

CREATE TABLE IF NOT EXISTS ProductBackup (
    Id                  INTEGER PRIMARY KEY AUTOINCREMENT,
    CreationTime        TEXT NOT NULL,
    ProductRowId        INTEGER NOT NULL,
    ProductCreationTime TEXT NOT NULL,
    ProductID           TEXT,
    ProductName         TEXT,
    DT                  TEXT,
    HR                  TEXT,
    LoadTime            TEXT NOT NULL,
    SaveTime            TEXT,
    BackupUserId        INTEGER NOT NULL DEFAULT 0,
    BackupLogId         INTEGER
);

CREATE TABLE IF NOT EXISTS User (
    Id           INTEGER PRIMARY KEY AUTOINCREMENT,
    CreationTime TEXT NOT NULL,
    Name         TEXT NOT NULL
);

CREATE TABLE IF NOT EXISTS ProductLog (
    Id           INTEGER PRIMARY KEY AUTOINCREMENT,
    CreationTime TEXT NOT NULL,
    Log          TEXT
);
