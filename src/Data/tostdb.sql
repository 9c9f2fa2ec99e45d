-- Creates the program's SQLite database (run when its file is missing).
PRAGMA journal_mode = WAL;
CREATE TABLE Settings (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    UnitOrder TEXT NOT NULL DEFAULT '1;2;3;4;5;6;7;8',
    UnitsPort TEXT NOT NULL DEFAULT 'COM1',
    BillAcceptorPort TEXT NOT NULL DEFAULT 'COM3',
    MaxSiparisZamani INTEGER NOT NULL DEFAULT 120,
    TestMode INTEGER NOT NULL DEFAULT 0,
    WorkStart TEXT NOT NULL DEFAULT '00:00',
    WorkEnd TEXT NOT NULL DEFAULT '00:00'
);

CREATE TABLE ServingUnit (
    UnitId INTEGER PRIMARY KEY,
    Type INTEGER NOT NULL DEFAULT 1,
    Active INTEGER NOT NULL DEFAULT 1,
    Adres INTEGER NOT NULL DEFAULT 0,
    UstSicaklik_Set INTEGER NOT NULL DEFAULT 0,
    AltSicaklik_Set INTEGER NOT NULL DEFAULT 0,
    UstMotorTurZamani INTEGER NOT NULL DEFAULT 0,
    IticiHizi INTEGER NOT NULL DEFAULT 0,
    IticiPos1_Step INTEGER NOT NULL DEFAULT 0,
    IticiPos2_Step INTEGER NOT NULL DEFAULT 0,
    IticiPos3_Step INTEGER NOT NULL DEFAULT 0,
    IticiPos4_Step INTEGER NOT NULL DEFAULT 0,
    AsansorHizi INTEGER NOT NULL DEFAULT 0,
    AsansorPos1_Step INTEGER NOT NULL DEFAULT 0,
    AsansorPos2_Step INTEGER NOT NULL DEFAULT 0,
    Status INTEGER NOT NULL DEFAULT 0,
    ErrorCode INTEGER NOT NULL DEFAULT 0,
    TotalWorkingTime INTEGER NOT NULL DEFAULT 0,
    Version TEXT
);

CREATE TABLE Kasetler (
    KasetID INTEGER PRIMARY KEY AUTOINCREMENT,
    UnitID INTEGER NOT NULL REFERENCES ServingUnit(UnitId),
    KasetSiraNo INTEGER NOT NULL,
    ProductID INTEGER REFERENCES Products(Id),
    StockAmount INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE Products (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    DisplayName TEXT NOT NULL,
    Type INTEGER NOT NULL,
    Position INTEGER NOT NULL DEFAULT 0,
    Active INTEGER NOT NULL DEFAULT 1,
    Price NUMERIC NOT NULL DEFAULT 0,
    ProductImage BLOB,
    ListImage BLOB,
    SelectedListImage BLOB,
    ActiveOrderAmount INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE Menus (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    DisplayName TEXT NOT NULL,
    Position INTEGER NOT NULL DEFAULT 0,
    Active INTEGER NOT NULL DEFAULT 1,
    Price NUMERIC NOT NULL DEFAULT 0,
    NoDiscountPrice NUMERIC,
    MenuImage BLOB,
    SelectedMenuImage BLOB,
    ActiveOrderAmount INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE MenuItems (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    MenuId INTEGER NOT NULL REFERENCES Menus(Id),
    ProductId INTEGER NOT NULL REFERENCES Products(Id),
    NumberOfProducts INTEGER NOT NULL DEFAULT 1,
    UnitPrice NUMERIC NOT NULL DEFAULT 0
);

CREATE TABLE Options (
    SiraNo INTEGER PRIMARY KEY,
    Name TEXT NOT NULL,
    PisirmeSuresi INTEGER NOT NULL,
    OptionPicture BLOB
);

CREATE TABLE JobList (
    JobID INTEGER PRIMARY KEY AUTOINCREMENT,
    ProductID INTEGER NOT NULL,
    MenuID INTEGER NOT NULL DEFAULT 0,
    KasetID INTEGER NOT NULL,
    UnitID INTEGER NOT NULL,
    PisirmeSekli INTEGER NOT NULL DEFAULT 1
);

CREATE TABLE Payments (
    PaymentID INTEGER PRIMARY KEY AUTOINCREMENT,
    Action TEXT,
    BillAmount NUMERIC NOT NULL DEFAULT 0,
    CardBin TEXT,
    CardType INTEGER NOT NULL DEFAULT 0,
    CashAmount NUMERIC NOT NULL DEFAULT 0,
    CoinAmount NUMERIC NOT NULL DEFAULT 0,
    CreditAmount NUMERIC NOT NULL DEFAULT 0,
    LastDigits TEXT,
    Method TEXT,
    OrderPrice NUMERIC NOT NULL DEFAULT 0,
    ReturnAmount NUMERIC NOT NULL DEFAULT 0,
    SwipeType INTEGER NOT NULL DEFAULT 0,
    Tarih DATETIME NOT NULL,
    TotalDispensed NUMERIC NOT NULL DEFAULT 0,
    TotalPayment NUMERIC NOT NULL DEFAULT 0,
    TransactionID TEXT
);

CREATE TABLE Orders (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    DeliveryStatus TEXT,
    OrderTime DATETIME NOT NULL,
    PaymentMethod TEXT,
    PaymentStatus TEXT,
    TotalPrice NUMERIC NOT NULL DEFAULT 0,
    PaymentID INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE OrderItems (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderId INTEGER NOT NULL REFERENCES Orders(Id),
    JobID INTEGER NOT NULL DEFAULT 0,
    MenuID INTEGER NOT NULL DEFAULT 0,
    ProductID INTEGER NOT NULL,
    ProductName TEXT,
    Amount INTEGER NOT NULL DEFAULT 1,
    Price NUMERIC NOT NULL DEFAULT 0
);

CREATE VIEW Products_Show AS
    SELECT Id, Position, Type, Price, ListImage, SelectedListImage, ActiveOrderAmount FROM Products WHERE Active = 1;

CREATE VIEW Menu_Show AS
    SELECT Id, Position, Price, NoDiscountPrice, MenuImage, SelectedMenuImage, ActiveOrderAmount FROM Menus WHERE Active = 1;

CREATE VIEW JobListView AS
    SELECT j.JobID, j.MenuID, j.ProductID, p.DisplayName, p.Type FROM JobList j JOIN Products p ON p.Id = j.ProductID;

INSERT INTO Settings (Id) VALUES (1);

-- Units 1 to 4 make toasts (two cassettes each), units 5 to 8 give drinks (one cassette each).
INSERT INTO ServingUnit (UnitId, Type, Adres, UstSicaklik_Set, AltSicaklik_Set) VALUES
    (1, 1, 1, 180, 180), (2, 1, 2, 180, 180), (3, 1, 3, 180, 180), (4, 1, 4, 180, 180),
    (5, 0, 5, 0, 0), (6, 0, 6, 0, 0), (7, 0, 7, 0, 0), (8, 0, 8, 0, 0);

INSERT INTO Kasetler (KasetID, UnitID, KasetSiraNo) VALUES
    (1, 1, 1), (2, 1, 2), (3, 2, 1), (4, 2, 2), (5, 3, 1), (6, 3, 2), (7, 4, 1), (8, 4, 2),
    (9, 5, 1), (10, 6, 1), (11, 7, 1), (12, 8, 1);

INSERT INTO Options (SiraNo, Name, PisirmeSuresi, OptionPicture) VALUES
    (1, 'Normal', 120, X'89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c4944415478da63f8ffff3f0005fe02fe331295140000000049454e44ae426082'),
    (2, 'Az pişmiş', 90, X'89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c4944415478da63f8ffff3f0005fe02fe331295140000000049454e44ae426082'),
    (3, 'Çok pişmiş', 150, X'89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c4944415478da63f8ffff3f0005fe02fe331295140000000049454e44ae426082');
