-- The site's database: every table with the columns the code's SQL reads and writes, and the
-- seed rows the site needs to be used. Plain SQL: ./start and the tests make a fresh SQLite file
-- from it (sqlite3 FILE < schema.sql), read through the Access ODBC stand-in (stubs/jet-odbc).
-- Column types are the ones SQLite's ODBC driver maps to .NET types: INTEGER (Int32),
-- VARCHAR/TEXT (String), DATETIME (DateTime).

-- User groups; userinfo.usergroup holds the id, and so does the AdminPageUserGroup setting.
create table groupinfo (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  groupname VARCHAR(50)
);

-- Users; password is Md5Cryptogram.Md5Hash of the password; status is a DataStatus name;
-- lastchangepassworddate is when the password was last set (UserPasswordExpires counts from it).
create table userinfo (
  username VARCHAR(50) PRIMARY KEY,
  password VARCHAR(32),
  friendlyname VARCHAR(50),
  usergroup INTEGER,
  status VARCHAR(20),
  lastchangepassworddate DATETIME DEFAULT CURRENT_TIMESTAMP
);

-- News tags and news; newsletter.status is a DataStatus name.
create table newstags (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  tagname VARCHAR(50)
);

create table newsletter (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  newstitle VARCHAR(255),
  newscontent TEXT,
  reg_datetime DATETIME,
  newstagid INTEGER,
  click INTEGER,
  status VARCHAR(20)
);

-- Forums and their posts; a reply's parentthreadid is its thread's first post, 0 for that
-- first post; a guest's post has username '' and its name in usernickname. A forum's description
-- is shown on the forum list; clickcount counts each time a thread is read.
create table forum (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  forumname VARCHAR(255),
  description VARCHAR(255)
);

create table postthread (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  forumid INTEGER,
  parentthreadid INTEGER,
  username VARCHAR(50),
  usernickname VARCHAR(50),
  posttitle VARCHAR(255),
  postcontent TEXT,
  postdatetime DATETIME,
  updatedatetime DATETIME,
  clickcount INTEGER DEFAULT 0
);

-- Content pages; toppageid is the parent page's id, 0 for a top page; isshowinmenu is 1 or 0;
-- status is Enable (shown) or Cancel (stopped); contents is stored HTML-encoded, and ++----++
-- in it splits the page into parts shown one at a time.
create table pageinfo (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  culture VARCHAR(10),
  displaytext VARCHAR(255),
  contents TEXT,
  pageorder INTEGER,
  toppageid INTEGER,
  isshowinmenu INTEGER,
  metakeyword VARCHAR(255),
  linkimage VARCHAR(255),
  status VARCHAR(20),
  clickcount INTEGER DEFAULT 0
);

-- Members' details (PriteRex.Logic.UserShoppingInfo), one row a user; userid is userinfo.username;
-- pcmail is the address mail to the member goes to; sex and secretquestion are list indexes.
create table usershoppinginfo (
  userid VARCHAR(50) PRIMARY KEY,
  simei VARCHAR(100),
  furigana VARCHAR(100),
  sex INTEGER,
  birthday VARCHAR(20),
  zipcode VARCHAR(20),
  address VARCHAR(255),
  homephone VARCHAR(50),
  mobile VARCHAR(50),
  fax VARCHAR(50),
  pcmail VARCHAR(255),
  mobilemail VARCHAR(255),
  companyname VARCHAR(255),
  officialposition VARCHAR(100),
  logintype VARCHAR(20),
  secretquestion INTEGER,
  secretanswer VARCHAR(255)
);

-- Bookable items (PriteRex.Logic.ReservationItem): unit -1 a day, -2 a range of days, 0 any time
-- span, 1 a slot of datetimelength minutes; reservationbegintime/endtime are the day's hours
-- (HH:mm), intervaltime a break (HH:mm/minutes), datetimelength the slot's minutes (the most days
-- for unit -2), holidaylist the closed days as a CycleDatetime string (month/day/week/weekday).
create table reservationitem (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  name VARCHAR(255),
  unit VARCHAR(10),
  reservationbegintime VARCHAR(50),
  reservationendtime VARCHAR(50),
  intervaltime VARCHAR(50),
  datetimelength VARCHAR(10),
  simultaneousnumber VARCHAR(10),
  displaydatecount VARCHAR(10),
  holidaylist VARCHAR(50),
  itemdetail TEXT,
  imagepath VARCHAR(255),
  canmailnotify VARCHAR(10),
  canrepetition VARCHAR(10),
  itemorder VARCHAR(10),
  permission VARCHAR(10)
);

-- Bookings (PriteRex.Logic.ReservationData); the id is the booking's number; reservationend is
-- 9999-12-31 for units without an end; reservatedatetime is when it was booked; status is a
-- DataStatus name (Normal, Processing, DummyDelete = done, Cancel).
create table reservationdata (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  itemid INTEGER,
  reservationbegin DATETIME,
  reservationend DATETIME,
  reservatedatetime DATETIME,
  username VARCHAR(100),
  userphone VARCHAR(50),
  usermail VARCHAR(255),
  status VARCHAR(20)
);

-- Product categories (PriteRex.Logic.ProductKinds), each in one culture; kindorder sorts them;
-- linkimage is the path of the category's image, '' for none.
create table productkinds (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  culture VARCHAR(10),
  kindname VARCHAR(255),
  details TEXT,
  kindorder INTEGER,
  metakeyword VARCHAR(255),
  linkimage VARCHAR(255)
);

-- Products (PriteRex.Logic.Products); kindsid is productkinds.id; productid is the product's
-- number the administrator gives; productorder sorts them in their category; details is HTML;
-- clickcount counts the product's views (UpdateClickCountBizLogic).
create table products (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  kindsid INTEGER,
  productid VARCHAR(50),
  productname VARCHAR(255),
  productorder INTEGER,
  price NUMERIC,
  stockcount INTEGER,
  outline TEXT,
  details TEXT,
  metakeyword VARCHAR(255),
  imagepath VARCHAR(255),
  registdatetime DATETIME,
  clickcount INTEGER DEFAULT 0
);

-- The groups that may read a page (PageInfoAppendEdit's read groups), one row a page and group.
create table pageauthsetting (
  pageid INTEGER,
  groupid INTEGER
);

-- Password reset codes (PriteRex.Logic.ReturnPassword): code is DesCryptogram.Encrypt of the
-- user name, codedate when it was made; ForgotPasswordBizLogic takes it for a day, then deletes it.
create table returnpassword (
  code VARCHAR(255),
  codedate DATETIME
);

-- Questionnaires (PriteRex.Logic.QuestionnaireManager): a questionnaire's questions, each of type
-- 0 single choice, 1 multiple choice or 2 free text (textinputrows rows), the choices of a choice
-- question, and the answers: one row a chosen choice or a free text (questionitemid 0), the rows of
-- one submission sharing responsesession and responsedatetime.
create table questionnaire (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  title VARCHAR(255)
);

create table question (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  questionnaireid INTEGER,
  contents TEXT,
  questiontype VARCHAR(1),
  questionorder INTEGER,
  textinputrows INTEGER
);

create table questionitem (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  questionid INTEGER,
  itemcontents VARCHAR(255),
  itemorder INTEGER
);

create table response (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  questionnaireid INTEGER,
  questionid INTEGER,
  questionitemid INTEGER,
  content TEXT,
  responsedatetime VARCHAR(30),
  responsesession VARCHAR(32)
);

-- Orders (PriteRex.Logic.Sales): one row an order, its id the order number; status is a DataStatus
-- name (Normal when new); monetaryamount the total as the cart showed it. salesdetails holds its
-- lines: productid is products.id, subtotal the price times the amount when ordered.
create table sales (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  userid VARCHAR(50),
  zipcode VARCHAR(20),
  address VARCHAR(255),
  arrivaltime VARCHAR(50),
  remarks TEXT,
  monetaryamount VARCHAR(50),
  purchasedate DATETIME,
  status VARCHAR(20)
);

create table salesdetails (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  salesid INTEGER,
  productid INTEGER,
  amount INTEGER,
  subtotal NUMERIC
);

-- Messages (PriteRex.Logic.Message); DeleteMessageBizLogic removes one by id.
create table message (
  id INTEGER PRIMARY KEY AUTOINCREMENT
);

-- Intranet schedule (PriteRex.Logic.Schedule): type 0 once, 1 repeating (repeatstring is a
-- CycleDatetime), 2 over several days; groupid 0 is a personal entry, else the group's;
-- status is a DataStatus name (Normal, Modified, Delete when cancelled). Participants per entry.
create table schedule (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  title VARCHAR(100),
  description TEXT,
  starttime DATETIME,
  endtime DATETIME,
  type INTEGER,
  repeatstring VARCHAR(30),
  authorid VARCHAR(50),
  groupid INTEGER,
  registedtime DATETIME,
  lastupdatetime DATETIME,
  status VARCHAR(20)
);

create table schedulejoinmember (
  scheduleid INTEGER,
  username VARCHAR(50)
);

-- Seed: the administrators' group and its administrator (password in README), and the members'
-- group self-registered users join (NewRegistUserGroup).
insert into groupinfo (id, groupname) values (1, 'Administrators');
insert into groupinfo (id, groupname) values (2, 'Members');
insert into userinfo (username, password, friendlyname, usergroup, status)
  values ('admin', 'c93ccd78b2076528346216b3b2f701e6', 'Administrator', 1, 'Normal');

-- Seed: the default culture's top page, a page in two parts and a stopped page.
insert into pageinfo (id, culture, displaytext, contents, pageorder, toppageid, isshowinmenu, metakeyword, linkimage, status)
  values (1, 'en-US', 'Home', '&lt;h1&gt;Welcome&lt;/h1&gt;&lt;p&gt;This is the top page of the site.&lt;/p&gt;', 1, 0, 1, 'home', '', 'Enable');
insert into pageinfo (id, culture, displaytext, contents, pageorder, toppageid, isshowinmenu, metakeyword, linkimage, status)
  values (2, 'en-US', 'About us', '&lt;p&gt;About us, part one.&lt;/p&gt;++----++&lt;p&gt;About us, part two.&lt;/p&gt;', 2, 0, 1, '', '', 'Enable');
insert into pageinfo (id, culture, displaytext, contents, pageorder, toppageid, isshowinmenu, metakeyword, linkimage, status)
  values (3, 'en-US', 'Old news', '&lt;p&gt;No longer shown.&lt;/p&gt;', 3, 0, 1, '', '', 'Cancel');
