-- The stand-in database, views as tables, with rows that other Rose modules would have written.
CREATE TABLE TPurposeOfIssue (ID INTEGER PRIMARY KEY, Title TEXT, Description TEXT, Type INTEGER NOT NULL);
CREATE TABLE TPCTLevel (ID INTEGER PRIMARY KEY, ProjectID TEXT NOT NULL COLLATE NOCASE, CustomerID TEXT NOT NULL COLLATE NOCASE, Class TEXT,
    PurposeOfIssueID INTEGER NOT NULL REFERENCES TPurposeOfIssue, PCT REAL NOT NULL, CreationDate TEXT NOT NULL);
CREATE TABLE TPCTCondition (ID INTEGER PRIMARY KEY, Feild INTEGER NOT NULL, Value TEXT, PCTLevelID INTEGER NOT NULL REFERENCES TPCTLevel,
    ConditionOprand INTEGER NOT NULL, CreationDate TEXT NOT NULL);
CREATE TABLE VPMISProject (ProjectID TEXT NOT NULL COLLATE NOCASE, ID INTEGER NOT NULL, ProjectName TEXT, ProjectP3ID INTEGER);
CREATE TABLE VDocumentType (ID INTEGER NOT NULL, Title TEXT);
CREATE TABLE VProjectCustomer (CustomerID TEXT NOT NULL COLLATE NOCASE, Name TEXT, ProjectID TEXT NOT NULL COLLATE NOCASE,
    CustomerType INTEGER NOT NULL, ContactName TEXT);

INSERT INTO TPurposeOfIssue (Title, Type) VALUES ('For Approval', 1), ('For Information', 1), ('For Construction', 2);
INSERT INTO VPMISProject VALUES ('5a0c3d4e-1f2b-4c6d-8e9f-0a1b2c3d4e5f', 1, 'Harbour Power Plant', NULL);
INSERT INTO VProjectCustomer SELECT column1, column2, ProjectID, column3, column4 FROM VPMISProject, (VALUES
    ('c1000000-0000-0000-0000-000000000001', 'North Grid Co.', 1, 'Karimi'),
    ('c1000000-0000-0000-0000-000000000002', 'Bay Consultants', 2, 'Rahimi'),
    ('c1000000-0000-0000-0000-000000000002', 'Bay Consultants', 2, 'Ahmadi'),
    ('c1000000-0000-0000-0000-000000000003', 'Steel Works Ltd.', 3, 'Tehrani'));
INSERT INTO VDocumentType VALUES (1, 'Specification'), (2, 'Drawing'), (3, 'Calculation');
