-- --------------------------------------------------
-- Entity Designer DDL Script for SQLite
-- Model: UrgentOrders_EDM.edmx
-- --------------------------------------------------

-- Creating table 'UrgentOrderSet'
CREATE TABLE [UrgentOrderSet] (
    [UrgentOrderId] INTEGER PRIMARY KEY AUTOINCREMENT,
    [OrderNbr] int NOT NULL,
    [OrderArticle] int NOT NULL,
    [OrderQuantity] int NOT NULL,
    [OrderDescription] nvarchar NULL,
    [Remarks] nvarchar NULL,
    [ConfirmationDate] datetime NULL,
    [WorkCenter] nvarchar NULL
);

-- Creating table 'AnswerSet'
CREATE TABLE [AnswerSet] (
    [AnswerId] INTEGER PRIMARY KEY AUTOINCREMENT,
    [AnswerFk] int NOT NULL REFERENCES [UrgentOrderSet] ([UrgentOrderId]),
    [Contact] nvarchar NULL,
    [RequestDate] datetime NULL,
    [AnswerText] nvarchar NULL
);
