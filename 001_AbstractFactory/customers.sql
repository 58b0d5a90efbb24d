CREATE TABLE customers (
    CustomerID   nchar(5)     NOT NULL PRIMARY KEY,
    CompanyName  nvarchar(40) NOT NULL,
    ContactName  nvarchar(30) NULL,
    City         nvarchar(15) NULL,
    Country      nvarchar(15) NULL
);
INSERT INTO customers VALUES ('ACEMA', 'Aceites del Mar', 'Lucia Torres', 'Cadiz', 'Spain');
INSERT INTO customers VALUES ('BODNO', 'Bodegas del Norte', 'Pablo Ruiz', 'Logrono', 'Spain');
INSERT INTO customers VALUES ('CAFPA', 'Cafe de la Plaza', NULL, 'Buenos Aires', 'Argentina');
INSERT INTO customers VALUES ('QUELA', 'Quesos La Loma', 'Ana Vidal', 'Montevideo', 'Uruguay');
