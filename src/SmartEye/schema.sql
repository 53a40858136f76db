CREATE TABLE IF NOT EXISTS User (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    email TEXT,
    personID TEXT,
    isDeleted INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PersonGroup (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name TEXT,
    ignore INTEGER DEFAULT 0,
    warning INTEGER DEFAULT 0,
    color TEXT,
    soundPath TEXT
);
CREATE TABLE IF NOT EXISTS Person (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    personID TEXT,
    fullName TEXT,
    fullName_ascii TEXT,
    CCCD TEXT,
    CMND TEXT,
    phone TEXT,
    avatar TEXT,
    count INTEGER DEFAULT 0,
    lastAppear TEXT,
    personGroup_id INTEGER DEFAULT 0,
    personGroup TEXT,
    timeUpdate TEXT,
    isDeleted INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS Appear (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    personID TEXT,
    fullName TEXT,
    imagePath TEXT,
    framePath TEXT,
    percent REAL,
    timeAppear TEXT,
    elapsed INTEGER
);
