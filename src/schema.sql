-- Times are TEXT (yyyy-MM-dd HH:mm:ss); an empty (NULL) time reads back as DateTime.MinValue.
-- Amounts are REAL, so that every row reads back as one type.
CREATE TABLE OrderHeader (
    OrderID INTEGER PRIMARY KEY,
    OrderUser INTEGER,
    OrderStatus INTEGER,
    OrderType INTEGER,
    PaymentType INTEGER,
    OrderTime TEXT,
    ConfirmTime TEXT,
    SystemConfirmTime TEXT,
    DeliverTime TEXT,
    PaymentStatus INTEGER,
    TotalAmount REAL,
    PayAmount REAL,
    UsedBalance REAL,
    UserAddress INTEGER,
    DeliverID INTEGER,
    DeliverAmount REAL,
    DeliverStatus INTEGER,
    TotalWeight REAL,
    RequestTime TEXT,
    RequestContent TEXT,
    OrderSocre INTEGER,
    ShowPrice INTEGER,
    WareHouse INTEGER,
    GroupPurchaseID TEXT
);

CREATE TABLE OrderDetail (
    OrderDetailId INTEGER PRIMARY KEY,
    OrderId INTEGER,
    ProductID INTEGER,
    UnitPrice REAL,
    Quantity INTEGER,
    Amount REAL,
    IsGift INTEGER
);

CREATE TABLE Contact (
    ContactID INTEGER PRIMARY KEY
);
