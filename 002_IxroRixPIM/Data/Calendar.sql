-- The program's database, Data\Calendar.mdb: an SQLite database that the Jet stand-in (stubs/JetOleDb) opens.
-- The build makes it from this script, beside the program.
-- Declared types give the .NET types that Jet gives: INTEGER/INT Int32, SMALLINT Int16, BOOLEAN Boolean,
-- DATETIME DateTime (kept as 'yyyy-MM-dd HH:mm:ss'), VARCHAR(n)/MEMO String, OLEOBJECT byte[].
-- Yes/No columns are never NULL, as in Jet: NOT NULL ON CONFLICT REPLACE DEFAULT 0 turns a NULL into 0.
-- REFERENCES only document the relations: the program deletes parents before their links.

CREATE TABLE CalendarGroup (
    GroupID        INTEGER PRIMARY KEY AUTOINCREMENT,
    GroupName      VARCHAR(150),
    GroupConst     SMALLINT,
    GroupLevel     SMALLINT,
    GroupParentID  INT                 -- -> CalendarGroup.GroupID
);

CREATE TABLE CalendarAppointment (
    ID             INTEGER PRIMARY KEY AUTOINCREMENT,
    Status         SMALLINT,
    Subject        MEMO,
    Description    MEMO,
    Label          SMALLINT,
    StartTime      DATETIME,
    EndTime        DATETIME,
    Location       VARCHAR(50),
    AllDay         BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Duration       MEMO,               -- TimeSpan.ToString()
    EventType      SMALLINT,
    RecurrenceInfo MEMO,               -- DevExpress recurrence XML
    ReminderInfo   MEMO,               -- DevExpress reminder XML
    DateAdd        DATETIME,
    DateModify     DATETIME,
    RepeatString   MEMO,
    AVGroupID      INT,                -- primary CalendarGroup of the item
    Priority       SMALLINT,           -- -> TaskPriority.TaskPriorityID, -1 for non-tasks
    TaskStatus     SMALLINT,           -- -> TaskStatus.TaskStatusID,     -1 for non-tasks
    TypeOfData     SMALLINT,           -- 0 event, 1 note, 2 task, 4 appointment
    ID2            INT,                -- copy of ID
    Deleted        BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    [Memo]         MEMO,
    DoneTask       BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0
);
CREATE INDEX IX_CalendarAppointment_Deleted ON CalendarAppointment (Deleted, TypeOfData);

CREATE TABLE AppointmentGroup (
    ID                    INTEGER PRIMARY KEY AUTOINCREMENT,
    GroupID               INT REFERENCES CalendarGroup (GroupID),
    CalendarAppointmentID INT REFERENCES CalendarAppointment (ID)
);
CREATE INDEX IX_AppointmentGroup_Appt  ON AppointmentGroup (CalendarAppointmentID);
CREATE INDEX IX_AppointmentGroup_Group ON AppointmentGroup (GroupID);

CREATE TABLE TaskStatus (
    TaskStatusID   SMALLINT PRIMARY KEY,
    TaskStatusName VARCHAR(50)
);

CREATE TABLE TaskPriority (
    TaskPriorityID   SMALLINT PRIMARY KEY,
    TaskPriorityName VARCHAR(50)
);

CREATE TABLE UsageType (
    Id     INTEGER PRIMARY KEY AUTOINCREMENT,
    Name   VARCHAR(50),
    Color  INT
);

CREATE TABLE Contact (                 -- column order matters for CSV import/export (ClsMSACSV.cs:402-422)
    ContactID       INTEGER PRIMARY KEY AUTOINCREMENT,
    Title           VARCHAR(20),
    FirstName       VARCHAR(30),
    MiddleName      VARCHAR(30),
    LastName        VARCHAR(50),
    Position_Ps     VARCHAR(70),
    Department      VARCHAR(150),
    Company         VARCHAR(150),
    BusinessAddress VARCHAR(250),
    BusinessCity    VARCHAR(50),
    BusinessState   VARCHAR(50),
    BusinessZip     VARCHAR(30),
    BusinessCountry VARCHAR(50),
    Email1          VARCHAR(100),
    Website1        VARCHAR(150),
    Email2          VARCHAR(100),
    Website2        VARCHAR(150),
    BusinessPhone1  VARCHAR(30),
    BusinessFax1    VARCHAR(30),
    BusinessPhone2  VARCHAR(30),
    HomeAddress     VARCHAR(250),
    HomeCity        VARCHAR(50),
    HomeState       VARCHAR(50),
    HomeZip         VARCHAR(50),
    HomeCountry     VARCHAR(50),
    SuffixName      VARCHAR(50),
    NickName        VARCHAR(50),
    Homphone1       VARCHAR(30),
    Mobile          VARCHAR(30),
    Pager           VARCHAR(50),
    HomeFax         VARCHAR(30),
    HomePhone2      VARCHAR(30),
    Keywords        VARCHAR(50),
    Birthday        VARCHAR(50),
    Description     MEMO,
    Ftp             VARCHAR(50),
    Yahoo           VARCHAR(50),
    ICQ             VARCHAR(50),
    Msn             VARCHAR(50),
    AOL             VARCHAR(50),
    DateCreate      DATETIME,
    DateModify      DATETIME,
    Notes           MEMO,
    Deleted         BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Picture         OLEOBJECT           -- last: the CSV import and export leave out the last column (ClsMSACSV.cs)
);

CREATE TABLE ContactGroup (
    ContactGroupID   INTEGER PRIMARY KEY AUTOINCREMENT,
    ContactGroupName VARCHAR(50),
    ParentGroupID    INT               -- -> ContactGroup.ContactGroupID; user groups use 1
);

CREATE TABLE ContactGroupRelation (
    ContactGroupID INT NOT NULL REFERENCES ContactGroup (ContactGroupID),
    ContactID      INT NOT NULL REFERENCES Contact (ContactID),
    PRIMARY KEY (ContactGroupID, ContactID)
);
CREATE INDEX IX_ContactGroupRelation_Contact ON ContactGroupRelation (ContactID);

-- Rows the program relies on: the built-in calendar folders 1-15 (Calendar.GroupType), the contact
-- groups 1 (all contacts) and 2 (recycle bin), the task statuses (0 new, 4 done) and priorities.
INSERT INTO CalendarGroup (GroupID, GroupName, GroupConst, GroupLevel, GroupParentID) VALUES
 (1,  'Calendar',        1, 0, 0),
 (2,  'Upcoming',        1, 1, 1),
 (3,  'Events',          1, 1, 1),
 (4,  'Appointments',    1, 1, 1),
 (5,  'Events by Date',  1, 2, 3),
 (6,  'Tasks',           1, 1, 1),
 (7,  'Notes',           1, 1, 1),
 (8,  'Finances',        1, 1, 1),
 (9,  'Recycle Bin',     1, 1, 1),
 (10, 'Appointments',    1, 2, 9),
 (11, 'Events',          1, 2, 9),
 (12, 'Tasks',           1, 2, 9),
 (13, 'Notes',           1, 2, 9),
 (14, 'Done',            1, 2, 6),
 (15, 'Undone',          1, 2, 6);      -- sqlite_sequence -> 15, first user folder gets 16

INSERT INTO TaskStatus (TaskStatusID, TaskStatusName) VALUES
 (0, 'Not Started'), (1, 'In Progress'), (2, 'Waiting on someone else'), (3, 'Deferred'), (4, 'Completed');

INSERT INTO TaskPriority (TaskPriorityID, TaskPriorityName) VALUES
 (0, 'Normal'), (1, 'Low'), (2, 'High');

INSERT INTO ContactGroup (ContactGroupID, ContactGroupName, ParentGroupID) VALUES
 (1, 'Contacts',    0),
 (2, 'Recycle Bin', 0);                 -- sqlite_sequence -> 2, first user group gets 3

-- The saved queries that the data-access classes call as stored procedures ([proc_...]), with @named parameters.
CREATE TABLE MSysQueries (
    Name  VARCHAR(64) PRIMARY KEY,
    [SQL] MEMO
);
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_AppointmentGroupLoadAll', 'SELECT * FROM AppointmentGroup');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_AppointmentGroupLoadByPrimaryKey', 'SELECT * FROM AppointmentGroup WHERE ID = @ID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_AppointmentGroupInsert', 'INSERT INTO AppointmentGroup (GroupID, CalendarAppointmentID) VALUES (@GroupID, @CalendarAppointmentID)');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_AppointmentGroupUpdate', 'UPDATE AppointmentGroup SET GroupID = @GroupID, CalendarAppointmentID = @CalendarAppointmentID WHERE ID = @ID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_AppointmentGroupDelete', 'DELETE FROM AppointmentGroup WHERE ID = @ID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_CalendarAppointmentLoadAll', 'SELECT * FROM CalendarAppointment');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_CalendarAppointmentLoadByPrimaryKey', 'SELECT * FROM CalendarAppointment WHERE ID = @ID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_CalendarAppointmentInsert', 'INSERT INTO CalendarAppointment (Status, Subject, Description, Label, StartTime, EndTime, Location, AllDay, Duration, EventType, RecurrenceInfo, ReminderInfo, DateAdd, DateModify, RepeatString, AVGroupID, Priority, TaskStatus, TypeOfData, ID2, Deleted, [Memo], DoneTask) VALUES (@Status, @Subject, @Description, @Label, @StartTime, @EndTime, @Location, @AllDay, @Duration, @EventType, @RecurrenceInfo, @ReminderInfo, @DateAdd, @DateModify, @RepeatString, @AVGroupID, @Priority, @TaskStatus, @TypeOfData, @ID2, @Deleted, @Memo, @DoneTask)');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_CalendarAppointmentUpdate', 'UPDATE CalendarAppointment SET Status=@Status, Subject=@Subject, Description=@Description, Label=@Label, StartTime=@StartTime, EndTime=@EndTime, Location=@Location, AllDay=@AllDay, Duration=@Duration, EventType=@EventType, RecurrenceInfo=@RecurrenceInfo, ReminderInfo=@ReminderInfo, DateAdd=@DateAdd, DateModify=@DateModify, RepeatString=@RepeatString, AVGroupID=@AVGroupID, Priority=@Priority, TaskStatus=@TaskStatus, TypeOfData=@TypeOfData, ID2=@ID2, Deleted=@Deleted, [Memo]=@Memo, DoneTask=@DoneTask WHERE ID = @ID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_CalendarAppointmentDelete', 'DELETE FROM CalendarAppointment WHERE ID = @ID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_CalendarGroupLoadAll', 'SELECT * FROM CalendarGroup');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_CalendarGroupLoadByPrimaryKey', 'SELECT * FROM CalendarGroup WHERE GroupID = @GroupID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_CalendarGroupInsert', 'INSERT INTO CalendarGroup (GroupName, GroupConst, GroupLevel, GroupParentID) VALUES (@GroupName, @GroupConst, @GroupLevel, @GroupParentID)');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_CalendarGroupUpdate', 'UPDATE CalendarGroup SET GroupName=@GroupName, GroupConst=@GroupConst, GroupLevel=@GroupLevel, GroupParentID=@GroupParentID WHERE GroupID = @GroupID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_CalendarGroupDelete', 'DELETE FROM CalendarGroup WHERE GroupID = @GroupID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactLoadAll', 'SELECT * FROM Contact');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactLoadByPrimaryKey', 'SELECT * FROM Contact WHERE ContactID = @ContactID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactInsert', 'INSERT INTO Contact (Title, FirstName, MiddleName, LastName, Position_Ps, Department, Company, BusinessAddress, BusinessCity, BusinessState, BusinessZip, BusinessCountry, Email1, Website1, Email2, Website2, BusinessPhone1, BusinessFax1, BusinessPhone2, HomeAddress, HomeCity, HomeState, HomeZip, HomeCountry, SuffixName, NickName, Homphone1, Mobile, Pager, HomeFax, HomePhone2, Keywords, Birthday, Description, Ftp, Yahoo, ICQ, Msn, AOL, DateCreate, DateModify, Notes, Picture, Deleted) VALUES (@Title, @FirstName, @MiddleName, @LastName, @Position_Ps, @Department, @Company, @BusinessAddress, @BusinessCity, @BusinessState, @BusinessZip, @BusinessCountry, @Email1, @Website1, @Email2, @Website2, @BusinessPhone1, @BusinessFax1, @BusinessPhone2, @HomeAddress, @HomeCity, @HomeState, @HomeZip, @HomeCountry, @SuffixName, @NickName, @Homphone1, @Mobile, @Pager, @HomeFax, @HomePhone2, @Keywords, @Birthday, @Description, @Ftp, @Yahoo, @ICQ, @Msn, @AOL, @DateCreate, @DateModify, @Notes, @Picture, @Deleted)');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactUpdate', 'UPDATE Contact SET Title=@Title, FirstName=@FirstName, MiddleName=@MiddleName, LastName=@LastName, Position_Ps=@Position_Ps, Department=@Department, Company=@Company, BusinessAddress=@BusinessAddress, BusinessCity=@BusinessCity, BusinessState=@BusinessState, BusinessZip=@BusinessZip, BusinessCountry=@BusinessCountry, Email1=@Email1, Website1=@Website1, Email2=@Email2, Website2=@Website2, BusinessPhone1=@BusinessPhone1, BusinessFax1=@BusinessFax1, BusinessPhone2=@BusinessPhone2, HomeAddress=@HomeAddress, HomeCity=@HomeCity, HomeState=@HomeState, HomeZip=@HomeZip, HomeCountry=@HomeCountry, SuffixName=@SuffixName, NickName=@NickName, Homphone1=@Homphone1, Mobile=@Mobile, Pager=@Pager, HomeFax=@HomeFax, HomePhone2=@HomePhone2, Keywords=@Keywords, Birthday=@Birthday, Description=@Description, Ftp=@Ftp, Yahoo=@Yahoo, ICQ=@ICQ, Msn=@Msn, AOL=@AOL, DateCreate=@DateCreate, DateModify=@DateModify, Notes=@Notes, Picture=@Picture, Deleted=@Deleted WHERE ContactID = @ContactID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactDelete', 'DELETE FROM Contact WHERE ContactID = @ContactID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactGroupLoadAll', 'SELECT * FROM ContactGroup');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactGroupLoadByPrimaryKey', 'SELECT * FROM ContactGroup WHERE ContactGroupID = @ContactGroupID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactGroupInsert', 'INSERT INTO ContactGroup (ContactGroupName, ParentGroupID) VALUES (@ContactGroupName, @ParentGroupID)');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactGroupUpdate', 'UPDATE ContactGroup SET ContactGroupName=@ContactGroupName, ParentGroupID=@ParentGroupID WHERE ContactGroupID = @ContactGroupID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactGroupDelete', 'DELETE FROM ContactGroup WHERE ContactGroupID = @ContactGroupID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactGroupRelationLoadAll', 'SELECT * FROM ContactGroupRelation');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactGroupRelationLoadByPrimaryKey', 'SELECT * FROM ContactGroupRelation WHERE ContactID = @ContactID AND ContactGroupID = @ContactGroupID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactGroupRelationLoadByContactID', 'SELECT * FROM ContactGroupRelation WHERE ContactID = @ContactID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactGroupRelationLoadByContactGroupID', 'SELECT * FROM ContactGroupRelation WHERE ContactGroupID = @ContactGroupID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactGroupRelationInsert', 'INSERT INTO ContactGroupRelation (ContactGroupID, ContactID) VALUES (@ContactGroupID, @ContactID)');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactGroupRelationUpdate', 'UPDATE ContactGroupRelation SET ContactGroupID=@ContactGroupID, ContactID=@ContactID WHERE ContactGroupID=@ContactGroupID AND ContactID=@ContactID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_ContactGroupRelationDelete', 'DELETE FROM ContactGroupRelation WHERE ContactGroupID = @ContactGroupID AND ContactID = @ContactID');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_UsageTypeLoadAll', 'SELECT * FROM UsageType');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_UsageTypeLoadByPrimaryKey', 'SELECT * FROM UsageType WHERE Id = @Id');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_UsageTypeInsert', 'INSERT INTO UsageType (Name, Color) VALUES (@Name, @Color)');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_UsageTypeUpdate', 'UPDATE UsageType SET Name=@Name, Color=@Color WHERE Id = @Id');
INSERT INTO MSysQueries (Name, [SQL]) VALUES ('proc_UsageTypeDelete', 'DELETE FROM UsageType WHERE Id = @Id');
