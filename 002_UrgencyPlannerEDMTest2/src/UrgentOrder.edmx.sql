-- --------------------------------------------------
-- Entity Designer DDL Script for SQLite
-- Model: UrgentOrder.edmx
-- --------------------------------------------------

-- Creating table 'UrgentOrderSet'
CREATE TABLE [UrgentOrderSet] (
    [UrgentOrderId] INTEGER PRIMARY KEY AUTOINCREMENT,
    [OrderNbr] int NULL,
    [OrderArticle] int NULL,
    [OrderQuantity] int NULL,
    [OrderDescription] nvarchar NULL,
    [Remarks] nvarchar NULL,
    [ConfirmationDate] datetime NULL,
    [WorkCenter] nvarchar NULL
);

-- Creating table 'AnswerSet'
CREATE TABLE [AnswerSet] (
    [AnswerId] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Contact] nvarchar NULL,
    [RequestDate] datetime NULL,
    [AnswerText] nvarchar NULL,
    -- Holds the UrgentOrderId of the owning order.
    [UrgentOrderUrgentOrderId] int NOT NULL REFERENCES [UrgentOrderSet] ([UrgentOrderId])
);
