-- Schema and seed of the site's database (MariaDB, started with --sql-mode=MSSQL).
-- ../../start loads it once, as the server's root user.
CREATE DATABASE IF NOT EXISTS will CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'will'@'127.0.0.1' IDENTIFIED BY 'will';
CREATE USER IF NOT EXISTS 'will'@'localhost' IDENTIFIED BY 'will';
GRANT ALL PRIVILEGES ON will.* TO 'will'@'127.0.0.1';
GRANT ALL PRIVILEGES ON will.* TO 'will'@'localhost';
USE will;

-- The site's company settings, read by the start (one row with Flag=1).
CREATE TABLE Company (
  AutoID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Flag INT NOT NULL DEFAULT 1,
  WebID VARCHAR(100) NOT NULL DEFAULT '',
  Name VARCHAR(200) NOT NULL DEFAULT '',
  EName VARCHAR(200) NOT NULL DEFAULT '',
  Domain VARCHAR(200) NOT NULL DEFAULT '',
  Language VARCHAR(50) NOT NULL DEFAULT '',
  Language2 VARCHAR(50) NOT NULL DEFAULT '',
  Admin VARCHAR(50) NOT NULL DEFAULT '',
  Step VARCHAR(20) NOT NULL DEFAULT '',
  Step2 VARCHAR(20) NOT NULL DEFAULT '',
  Title VARCHAR(255) NOT NULL DEFAULT '',
  Description VARCHAR(255) NOT NULL DEFAULT '',
  Keywords VARCHAR(255) NOT NULL DEFAULT '',
  ETitle VARCHAR(255) NOT NULL DEFAULT '',
  EDescription VARCHAR(255) NOT NULL DEFAULT '',
  EKeywords VARCHAR(255) NOT NULL DEFAULT '',
  PageWidth VARCHAR(20) NOT NULL DEFAULT '',
  PageBackground VARCHAR(255) NOT NULL DEFAULT '',
  TableBackground VARCHAR(255) NOT NULL DEFAULT '',
  SkinPath VARCHAR(100) NOT NULL DEFAULT '',
  FootInformation TEXT,
  JsVersion VARCHAR(50) NOT NULL DEFAULT '',
  CookieTimeOut INT NOT NULL DEFAULT 0,
  ImageCutSize INT NOT NULL DEFAULT 0,
  ImageCutWidth INT NOT NULL DEFAULT 0,
  ImageQuality INT NOT NULL DEFAULT 0,
  RegisterCode VARCHAR(100) NOT NULL DEFAULT '',
  MasterEmail VARCHAR(100) NOT NULL DEFAULT '',
  MasterBelong VARCHAR(200) NOT NULL DEFAULT '',
  MasterName VARCHAR(100) NOT NULL DEFAULT '',
  MasterTel VARCHAR(50) NOT NULL DEFAULT '',
  RanNum VARCHAR(50) NOT NULL DEFAULT '',
  SoftNum VARCHAR(50) NOT NULL DEFAULT '',
  SoftVer VARCHAR(50) NOT NULL DEFAULT '',
  VerNum VARCHAR(50) NOT NULL DEFAULT '',
  BeginTime VARCHAR(50) NOT NULL DEFAULT '',
  RegTime VARCHAR(50) NOT NULL DEFAULT '',
  SevNum VARCHAR(50) NOT NULL DEFAULT '',
  DomainDir VARCHAR(10) NOT NULL DEFAULT '',
  Outlink VARCHAR(10) NOT NULL DEFAULT '',
  City1 VARCHAR(100) NOT NULL DEFAULT '',
  City2 VARCHAR(100) NOT NULL DEFAULT '',
  Article VARCHAR(100) NOT NULL DEFAULT '',
  Product VARCHAR(100) NOT NULL DEFAULT '',
  WebIP VARCHAR(50) NOT NULL DEFAULT '',
  FeedbackEmail VARCHAR(100) NOT NULL DEFAULT '',
  RegTxt VARCHAR(255) NOT NULL DEFAULT '',
  AlertTxt VARCHAR(255) NOT NULL DEFAULT '',
  OrderTxt VARCHAR(255) NOT NULL DEFAULT '',
  PassTxt VARCHAR(255) NOT NULL DEFAULT '',
  Logo VARCHAR(255) NOT NULL DEFAULT '',
  R301 VARCHAR(255) NOT NULL DEFAULT '',
  DefaultPage VARCHAR(255) NOT NULL DEFAULT '',
  MustVer VARCHAR(50) NOT NULL DEFAULT ''
);

-- The dictionary of classes that the start builds its class tree from.
CREATE TABLE Dic (
  AutoID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ClassID1 INT NOT NULL DEFAULT 0,
  Name VARCHAR(100) NOT NULL DEFAULT '',
  EName VARCHAR(100) NOT NULL DEFAULT '',
  CChild VARCHAR(255) NOT NULL DEFAULT '',
  CCChild VARCHAR(255) NOT NULL DEFAULT '',
  EEChild VARCHAR(255) NOT NULL DEFAULT '',
  ECChild VARCHAR(255) NOT NULL DEFAULT '',
  Child VARCHAR(255) NOT NULL DEFAULT '',
  Child1 VARCHAR(255) NOT NULL DEFAULT '',
  Child2 VARCHAR(255) NOT NULL DEFAULT '',
  Child3 VARCHAR(255) NOT NULL DEFAULT '',
  Child4 VARCHAR(255) NOT NULL DEFAULT '',
  Child5 VARCHAR(255) NOT NULL DEFAULT ''
);

-- The visitor counter that Session_Start raises.
CREATE TABLE WillHead (
  AutoID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Online INT NOT NULL DEFAULT 0,
  LastTime VARCHAR(50) NOT NULL DEFAULT ''
);

-- Seed: the company row (no registration or licence value: SevNum, RegisterCode and the like
-- stay empty) and the counter's row.
INSERT INTO Company (Flag, Name, EName, Domain, Language, Language2, Admin, Step, Step2, Title, SkinPath, JsVersion,
  CookieTimeOut, ImageCutSize, ImageCutWidth, ImageQuality, MasterEmail, MasterName, FeedbackEmail)
VALUES (1, 'Demo Company', 'Demo Company', '127.0.0.1:8080', 'Chinese', 'Chinese', 'admin', '141', 'Draft', 'Demo Site', 'Default', 'js2009040101',
  30, 200, 600, 90, 'admin@localhost', 'Administrator', 'admin@localhost');
INSERT INTO WillHead (Online, LastTime) VALUES (0, '');

-- New and changed content that the timer mails to the company's FeedbackEmail, then clears.
CREATE TABLE CacheID (
  AutoID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Type VARCHAR(20) NOT NULL DEFAULT '',
  CID VARCHAR(50) NOT NULL DEFAULT '',
  Category VARCHAR(100) NOT NULL DEFAULT '',
  Name VARCHAR(100) NOT NULL DEFAULT '',
  Email VARCHAR(100) NOT NULL DEFAULT '',
  Tel VARCHAR(50) NOT NULL DEFAULT '',
  Content TEXT,
  AddDate VARCHAR(20) NOT NULL DEFAULT '',
  AddTime VARCHAR(20) NOT NULL DEFAULT ''
);

-- The forms' pages (Flag=0, with their fields in Collect) and the pages with new letters (Flag=1).
CREATE TABLE Cache (
  AutoID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Dir VARCHAR(255) NOT NULL DEFAULT '',
  Flag INT NOT NULL DEFAULT 0,
  Type VARCHAR(50) NOT NULL DEFAULT '',
  PageNow VARCHAR(255) NOT NULL DEFAULT '',
  Collect TEXT
);

-- The letters sent through the forms.
CREATE TABLE SendMail (
  AutoID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Dir VARCHAR(255) NOT NULL DEFAULT '',
  Collect TEXT,
  Value TEXT,
  SelectType TEXT,
  AddDate VARCHAR(20) NOT NULL DEFAULT '',
  AddTime VARCHAR(20) NOT NULL DEFAULT ''
);

-- The site's members; the seed holds one administrator (passport admin, password admin123), its
-- password kept as the sign-in checks it: MD5(passport + characters 3 to 32 of MD5(password)).
CREATE TABLE _sys_user (
  AutoID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userpassport VARCHAR(20) NOT NULL,
  userpwd VARCHAR(32) NOT NULL DEFAULT '',
  userfullname VARCHAR(50) NOT NULL DEFAULT '',
  userteam VARCHAR(50) NOT NULL DEFAULT '',
  userrole VARCHAR(20) NOT NULL DEFAULT '0',
  email VARCHAR(50) NOT NULL DEFAULT '',
  sex VARCHAR(6) NOT NULL DEFAULT '',
  faceimg VARCHAR(80) NOT NULL DEFAULT '',
  country VARCHAR(50) NOT NULL DEFAULT '',
  area VARCHAR(50) NOT NULL DEFAULT '',
  isroot INT NOT NULL DEFAULT 0,
  isclose INT NOT NULL DEFAULT 0,
  isexpertedit INT NOT NULL DEFAULT 0,
  isforcepass INT NULL,
  unreadsys INT NOT NULL DEFAULT 0,
  userdkey VARCHAR(32) NOT NULL DEFAULT '',
  userlastdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  createdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The teams whose rights the sign-in loads.
CREATE TABLE tblTeamInfo (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(50) NOT NULL DEFAULT ''
);

-- The member look-up that the sign-in runs by name. It answers with the columns that the sign-in
-- reads; three of their names are hidden strings, whose accessor gives the key. The sign-in hands
-- the member's name, team, role, face, e-mail, sex and city to the session by position, from
-- m_pwd, m_name, m_image, m_country, m_area, m_team and `-781132201`: each holds that value.
DELIMITER //
CREATE PROCEDURE Will_Cms_WebUserInitData_FindUser(IN uS_Passport1 VARCHAR(20))
BEGIN
  SELECT userpassport AS `-781019569`, userpwd AS `-781132602`, area AS `-781132201`,
    CASE WHEN isclose = 1 THEN '0' ELSE '1' END AS m_enable, userrole AS m_role, userfullname AS m_pwd,
    userteam AS m_name, userrole AS m_image, faceimg AS m_country, email AS m_area, sex AS m_team,
    userlastdate AS m_logintime, createdate AS m_registertime, isroot AS m_isroot
  FROM _sys_user WHERE userpassport = uS_Passport1;
END //
DELIMITER ;

INSERT INTO _sys_user (userpassport, userpwd, userfullname, userteam, userrole, email, isroot)
VALUES ('admin', MD5(CONCAT('admin', SUBSTRING(MD5('admin123'), 3, 30))), 'Administrator', 'Administrators', '0', 'admin@localhost', 1);

-- The organisation that the guide reads (_GetCompany); a new site has none yet.
CREATE TABLE tblTInternet (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(200) NOT NULL DEFAULT ''
);

-- The content languages; an article or product row belongs to one.
CREATE TABLE LanguageList (
  Lang VARCHAR(10) NOT NULL PRIMARY KEY
);
INSERT INTO LanguageList (Lang) VALUES ('cn');

-- Articles, as the article editor reads them.
CREATE TABLE tblArticle (
  id VARCHAR(6) NOT NULL PRIMARY KEY,
  Language VARCHAR(10) NOT NULL DEFAULT 'cn',
  Dir VARCHAR(6) NOT NULL DEFAULT '',
  articletype VARCHAR(100) NOT NULL DEFAULT '',
  articletitle VARCHAR(200) NOT NULL DEFAULT '',
  articlesubtitle VARCHAR(200) NOT NULL DEFAULT '',
  articletext LONGBLOB,
  articlesummary TEXT,
  articlecompany VARCHAR(100) NOT NULL DEFAULT '',
  articlelevel VARCHAR(10) NOT NULL DEFAULT '',
  articleauthor VARCHAR(50) NOT NULL DEFAULT '',
  articleauthorwebsite VARCHAR(200) NOT NULL DEFAULT '',
  articlesource VARCHAR(100) NOT NULL DEFAULT '',
  articlewebsite VARCHAR(200) NOT NULL DEFAULT '',
  articlefiletype VARCHAR(20) NOT NULL DEFAULT 'norm',
  createtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Products, as the product editor reads them; most of its columns are named by hidden strings.
-- Each parameter of productparacolumn adds a column `-781062263` + the parameter's ID.
CREATE TABLE tblProduct (
  id VARCHAR(6) NOT NULL PRIMARY KEY,
  Language VARCHAR(10) NOT NULL DEFAULT 'cn',
  ManID VARCHAR(20) NOT NULL DEFAULT '',
  TempID VARCHAR(20) NOT NULL DEFAULT '',
  `-780765444` VARCHAR(100) NOT NULL DEFAULT '',
  `-781059532` VARCHAR(255) NOT NULL DEFAULT '',
  `-780720091` VARCHAR(255) NOT NULL DEFAULT '',
  `-780790211` VARCHAR(255) NOT NULL DEFAULT '',
  `-780769198` VARCHAR(50) NOT NULL DEFAULT '',
  `-780768765` VARCHAR(50) NOT NULL DEFAULT '',
  `-780771327` VARCHAR(255) NOT NULL DEFAULT '',
  `-780957468` VARCHAR(255) NOT NULL DEFAULT '',
  `-780770803` VARCHAR(255) NOT NULL DEFAULT '',
  `-781008335` DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  `-780988551` VARCHAR(255) NOT NULL DEFAULT '',
  `-780790706` VARCHAR(255) NOT NULL DEFAULT '',
  `-780988567` VARCHAR(255) NOT NULL DEFAULT '',
  `-780754571` VARCHAR(50) NOT NULL DEFAULT '',
  `-780787932` VARCHAR(255) NOT NULL DEFAULT '',
  `-780765482` VARCHAR(255) NOT NULL DEFAULT '',
  `-780765692` VARCHAR(255) NOT NULL DEFAULT '',
  `-780765613` VARCHAR(255) NOT NULL DEFAULT '',
  `-780718696` VARCHAR(10) NOT NULL DEFAULT '0',
  `-781160061` LONGBLOB NOT NULL DEFAULT ''
);

-- The products' parameter columns and parameter kinds, in their sort order.
CREATE TABLE productparacolumn (
  ID VARCHAR(6) NOT NULL PRIMARY KEY,
  Name VARCHAR(50) NOT NULL DEFAULT '',
  sortnum INT NOT NULL DEFAULT 0,
  `-781059532` VARCHAR(20) NOT NULL DEFAULT '',
  `-780765203` VARCHAR(255) NOT NULL DEFAULT '',
  `-781005362` VARCHAR(50) NOT NULL DEFAULT '',
  `-780765189` VARCHAR(50) NOT NULL DEFAULT '',
  `-780988567` VARCHAR(255) NOT NULL DEFAULT '',
  `-780719933` VARCHAR(10) NOT NULL DEFAULT '0',
  `-780918916` VARCHAR(255) NOT NULL DEFAULT ''
);
CREATE TABLE productparatype (
  ID VARCHAR(6) NOT NULL PRIMARY KEY,
  Name VARCHAR(50) NOT NULL DEFAULT '',
  sortnum INT NOT NULL DEFAULT 0
);

-- Online feedback, and the counter of feedback that the default reply has taken.
CREATE TABLE feedback (
  rid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Man VARCHAR(20) NOT NULL DEFAULT '',
  ManName VARCHAR(100) NOT NULL DEFAULT '',
  Company VARCHAR(300) NOT NULL DEFAULT '',
  Email VARCHAR(50) NOT NULL DEFAULT '',
  Tel VARCHAR(50) NOT NULL DEFAULT '',
  Body TEXT,
  FBID VARCHAR(20) NOT NULL DEFAULT '',
  DataState INT NOT NULL DEFAULT 0,
  Ip VARCHAR(25) NOT NULL DEFAULT '',
  CreateDate DATETIME NULL
);
CREATE TABLE feedbackreply (
  FBReplyID VARCHAR(20) NOT NULL PRIMARY KEY,
  LastTime VARCHAR(30) NOT NULL DEFAULT '',
  Total INT NOT NULL DEFAULT 0
);
INSERT INTO feedbackreply (FBReplyID) VALUES ('default'), ('answer');

-- The answers to the feedback forms, one a form code (FID).
CREATE TABLE feedbackanswer (
  ID VARCHAR(6) NOT NULL PRIMARY KEY,
  FID VARCHAR(6) NOT NULL DEFAULT '',
  Name VARCHAR(225) NOT NULL DEFAULT '',
  Email VARCHAR(225) NOT NULL DEFAULT '',
  Body TEXT,
  WOrder INT NOT NULL DEFAULT 0,
  DOrder INT NOT NULL DEFAULT 0,
  Ip VARCHAR(25) NOT NULL DEFAULT '',
  CreateDate DATETIME NULL
);
