-- Stand-in for a MYOB AccountRight company file, read through the SQLite ODBC driver: the tables
-- and columns the program's queries name, with sample data, and MYOB's import processing as
-- triggers. Dates are kept as yyyy-MM-dd text, the form of ODBC's {d '...'} escape, which the driver
-- passes through as text and reads back as dates.
CREATE TABLE PaymentMethods (PaymentMethodID INTEGER PRIMARY KEY, PaymentMethod TEXT NOT NULL, MethodType TEXT);
CREATE TABLE Customers (CardRecordID INTEGER PRIMARY KEY, CardIdentification TEXT, LastName TEXT,
    IsInactive TEXT NOT NULL DEFAULT 'N', MethodOfPaymentID INTEGER NOT NULL DEFAULT 0,
    PaymentBankBranch TEXT NOT NULL DEFAULT '', PaymentBankAccountNumber TEXT NOT NULL DEFAULT '');
CREATE TABLE Sales (SaleID INTEGER PRIMARY KEY, CardRecordID INTEGER NOT NULL, InvoiceNumber TEXT NOT NULL,
    Date DATE NOT NULL, InvoiceStatusID TEXT NOT NULL DEFAULT 'O', Comment TEXT NOT NULL DEFAULT '',
    TotalLines DOUBLE NOT NULL, TotalTax DOUBLE NOT NULL, OutstandingBalance DOUBLE NOT NULL);
CREATE TABLE Import_Customer_Cards (RecordID TEXT, PaymentMethod TEXT, BSB TEXT, AccountNumber TEXT);
CREATE TABLE Import_Receive_Payments (RecordID TEXT, InvoiceNumber TEXT, ReceiptDate TEXT, AmountApplied DOUBLE, PaymentMethod TEXT);
CREATE TABLE ImportErrors (ImportErrorID INTEGER PRIMARY KEY, Description TEXT);
CREATE TABLE ImportWarnings (ImportWarningID INTEGER PRIMARY KEY, Description TEXT);
CREATE TABLE InternalODBCErrors (NativeErrorNumber INTEGER PRIMARY KEY, Description TEXT);

-- A card import sets the card's payment method by name and, when given, its BSB and account.
CREATE TRIGGER ImportCustomerCard AFTER INSERT ON Import_Customer_Cards
BEGIN
    SELECT RAISE(ABORT, 'Card record not found') WHERE NOT EXISTS
        (SELECT 1 FROM Customers WHERE CardRecordID = CAST(NEW.RecordID AS INTEGER));
    SELECT RAISE(ABORT, 'Payment method not found') WHERE NOT EXISTS
        (SELECT 1 FROM PaymentMethods WHERE PaymentMethod = NEW.PaymentMethod);
    UPDATE Customers SET
        MethodOfPaymentID = (SELECT PaymentMethodID FROM PaymentMethods WHERE PaymentMethod = NEW.PaymentMethod),
        PaymentBankBranch = COALESCE(NEW.BSB, PaymentBankBranch),
        PaymentBankAccountNumber = COALESCE(NEW.AccountNumber, PaymentBankAccountNumber)
    WHERE CardRecordID = CAST(NEW.RecordID AS INTEGER);
END;

-- A payment import lowers the customer's open invoice and closes it at zero.
CREATE TRIGGER ImportReceivePayment AFTER INSERT ON Import_Receive_Payments
BEGIN
    SELECT RAISE(ABORT, 'Open invoice not found for this card') WHERE NOT EXISTS
        (SELECT 1 FROM Sales WHERE CardRecordID = CAST(NEW.RecordID AS INTEGER)
            AND InvoiceNumber = NEW.InvoiceNumber AND InvoiceStatusID = 'O');
    SELECT RAISE(ABORT, 'Amount applied is more than the balance due') WHERE NEW.AmountApplied >
        (SELECT OutstandingBalance FROM Sales WHERE CardRecordID = CAST(NEW.RecordID AS INTEGER)
            AND InvoiceNumber = NEW.InvoiceNumber AND InvoiceStatusID = 'O') + 0.005;
    UPDATE Sales SET OutstandingBalance = ROUND(OutstandingBalance - NEW.AmountApplied, 2)
    WHERE CardRecordID = CAST(NEW.RecordID AS INTEGER) AND InvoiceNumber = NEW.InvoiceNumber AND InvoiceStatusID = 'O';
    UPDATE Sales SET InvoiceStatusID = 'C'
    WHERE CardRecordID = CAST(NEW.RecordID AS INTEGER) AND InvoiceNumber = NEW.InvoiceNumber AND OutstandingBalance <= 0.005;
END;

INSERT INTO PaymentMethods VALUES (1, 'Cash', 'Cash'), (2, 'Cheque', 'Cheque'), (3, 'Direct Debit', 'Electronic');

INSERT INTO Customers VALUES
    (1, 'CUST001', 'Harbour Cafe', 'N', 3, '062-000', '12345678'),
    (2, 'CUST002', 'Bluegum Plumbing', 'N', 3, '083-004', '987654'),
    (3, 'CUST003', 'Coastal Dental', 'N', 3, '033-100', '123456789'),
    (4, 'CUST004', 'Smith Joinery', 'N', 3, '06200', '1234'),
    (5, 'CUST005', 'Riverside Florist', 'N', 1, '', ''),
    (6, 'CUST006', 'Paddock Produce', 'N', 2, '', ''),
    (7, 'CUST007', 'Old Mill Bakery', 'Y', 3, '062-111', '55554444'),
    (8, 'CUST008', 'Summit Fitness', 'N', 0, '', '');

-- Invoices fall in the four weeks before the database is built; Smith Joinery's is older.
INSERT INTO Sales (CardRecordID, InvoiceNumber, Date, InvoiceStatusID, Comment, TotalLines, TotalTax, OutstandingBalance) VALUES
    (1, '00000099', strftime('%Y-%m-%d', 'now', '-60 days'), 'C', '', 100.00, 10.00, 0.00),
    (1, '00000101', strftime('%Y-%m-%d', 'now', '-21 days'), 'O', 'Monthly service', 100.00, 10.00, 110.00),
    (2, '00000102', strftime('%Y-%m-%d', 'now', '-14 days'), 'O', '', 200.00, 20.00, 220.00),
    (3, '00000103', strftime('%Y-%m-%d', 'now', '-10 days'), 'O', 'NODD - paid by card', 300.00, 30.00, 330.00),
    (3, '00000104', strftime('%Y-%m-%d', 'now', '-3 days'), 'O', '', 80.00, 8.00, 88.00),
    (1, '00000105', strftime('%Y-%m-%d', 'now', '-7 days'), 'O', 'Monthly service', 50.00, 5.00, 55.00),
    (5, '00000106', strftime('%Y-%m-%d', 'now', '-6 days'), 'O', '', 40.00, 4.00, 44.00),
    (4, '00000107', strftime('%Y-%m-%d', 'now', '-40 days'), 'O', '', 68.64, 6.86, 75.50);
