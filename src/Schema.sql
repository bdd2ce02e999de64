CREATE TABLE IF NOT EXISTS UserEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Username TEXT NOT NULL,
    Dicname TEXT,
    Password TEXT,
    PasswordChange TEXT,
    MachineGroup TEXT,
    UserCard TEXT,
    Remark TEXT,
    UserCreateTime TEXT,
    LastLogin TEXT,
    LastLogout TEXT,
    UserLogViewer INTEGER NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS UserModifyLog (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    UserName TEXT,
    TargetUser TEXT,
    UserModify INTEGER,
    ModifyItems TEXT,
    CreationTime TEXT
);
CREATE TABLE IF NOT EXISTS UserOperationLog (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    UserName TEXT,
    Role INTEGER,
    OperateMachine TEXT,
    UserOperation TEXT,
    CreationTime TEXT
);
CREATE TABLE IF NOT EXISTS ProcessDataEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    UnitId TEXT,
    ProcessResult INTEGER,
    ProcessStartTime TEXT,
    ProcessEndTime TEXT,
    CurrentTime TEXT
);
CREATE TABLE IF NOT EXISTS EQPCurrentStatusEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    CurrentTime TEXT,
    Status INTEGER
);
CREATE TABLE IF NOT EXISTS LinkWaitEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    LinkType INTEGER,
    WaitStartTime TEXT,
    WaitEndTime TEXT
);
