-- Rows for the database tests, added to a fresh database made from the site's schema.
-- listed in this order (after admin); carol's group does not exist; dave is deleted
insert into userinfo (username, password, friendlyname, usergroup, status) values
  ('alice', '', 'Alice', 2, 'Normal'),
  ('bob', '', 'Bob', 2, 'Normal'),
  ('carol', '', 'Carol', 9, 'Normal'),
  ('dave', '', 'Dave', 2, 'DummyDelete');

insert into newstags (id, tagname) values (1, 'Events'), (2, 'Releases');
insert into newsletter (id, newstitle, newscontent, reg_datetime, newstagid, click, status) values
  (1, 'Opening', 'We open.', '2026-01-01 10:00:00', 1, 5, 'Available'),
  (2, 'Sale', 'Half price.', '2026-02-01 10:00:00', 2, NULL, 'Available'),
  (3, 'Draft', 'Not out.', '2026-03-01 10:00:00', 1, 0, 'Deleted'),
  (4, 'Summer', 'Summer fair.', '2026-04-01 10:00:00', 1, 2, 'Available');

insert into forum (id, forumname) values (1, 'General');
-- thread 1 has a guest's reply and a member's; thread 4 is for the update, 5 and 6 for replies
insert into postthread (id, forumid, parentthreadid, username, usernickname, posttitle, postcontent, postdatetime, updatedatetime) values
  (1, 1, 0, 'alice', '', 'Hello', 'First post', '2026-05-01 09:00:00', NULL),
  (2, 1, 1, '', 'Gil', 'Re: Hello', 'From a guest', '2026-05-01 10:00:00', NULL),
  (3, 1, 1, 'bob', '', 'Re: Hello', 'From Bob', '2026-05-01 11:00:00', '2026-05-02 08:30:00'),
  (4, 1, 0, 'carol', '', 'To edit', 'Old text', '2026-05-03 09:00:00', NULL),
  (5, 1, 0, 'alice', '', 'For replies', 'Reply here', '2026-05-04 09:00:00', NULL),
  (6, 1, 0, 'alice', '', 'For transactions', 'Reply here', '2026-05-05 09:00:00', NULL);

-- alice (Members) signs in with the password alice123
update userinfo set password = '7abdccbea8473767e91378e37850d296' where username = 'alice';

-- members' mail addresses: alice's and dave's (deleted) are set, bob's is empty, carol has none
insert into usershoppinginfo (userid, pcmail) values
  ('alice', 'alice@example.com'),
  ('bob', ''),
  ('dave', 'dave@example.com');
-- product categories: Tea and Coffee in en-US (listed Coffee first by their order), Cha in ja-JP;
-- Tea's three products list Matcha, Gyokuro, Sencha by their order; Matcha is sold out
insert into productkinds (id, culture, kindname, details, kindorder, metakeyword, linkimage) values
  (1, 'en-US', 'Tea', 'Teas of the world', 2, 'tea', '/img/tea.png'),
  (2, 'en-US', 'Coffee', '', 1, '', ''),
  (3, 'ja-JP', 'Cha', '', 1, '', '');
insert into products (id, kindsid, productid, productname, productorder, price, stockcount, outline, details, metakeyword, imagepath, registdatetime) values
  (1, 1, 'T-1', 'Sencha', 3, 1200, 5, 'Green', '&lt;p&gt;Steamed&lt;/p&gt;', 'sencha', '/img/sencha.png', '2026-06-01 10:00:00'),
  (2, 1, 'T-2', 'Matcha', 1, 2500.5, 0, '', '', '', '', '2026-06-01 10:00:00'),
  (3, 1, 'T-3', 'Gyokuro', 2, 3000, 2, '', '', '', '', '2026-06-01 10:00:00'),
  (4, 2, 'C-1', 'Mocha', 1, 500, 10, '', '', '', '', '2026-06-01 10:00:00');
-- page 4 carries tag 1's news block and tag 2's documents (the news pages and feed check it)
insert into pageinfo (id, culture, displaytext, contents, pageorder, toppageid, isshowinmenu, metakeyword, linkimage, status)
  values (4, 'en-US', 'News', '++NewsLetter(1, 1)++&lt;hr /&gt;++Document(2)++', 4, 0, 1, '', '', 'Enable');

-- Questionnaire 1: a single choice, a multiple choice and a free text question, answered twice.
insert into questionnaire (id, title) values (1, 'Visitors');
insert into question (id, questionnaireid, contents, questiontype, questionorder, textinputrows) values
  (1, 1, 'Found us by', '0', 1, 1), (2, 1, 'Pages read', '1', 2, 1), (3, 1, 'Comments', '2', 3, 3);
insert into questionitem (id, questionid, itemcontents, itemorder) values
  (1, 1, 'Search', 1), (2, 1, 'Friend', 2), (3, 2, 'News', 1), (4, 2, 'Shop', 2), (5, 2, 'Forum', 3);
insert into response (questionnaireid, questionid, questionitemid, content, responsedatetime, responsesession) values
  (1, 1, 1, ' ', '1/5/2026 10:00:00 AM', 's1'), (1, 2, 3, ' ', '1/5/2026 10:00:00 AM', 's1'),
  (1, 2, 5, ' ', '1/5/2026 10:00:00 AM', 's1'), (1, 3, 0, 'Fine &amp; dandy', '1/5/2026 10:00:00 AM', 's1'),
  (1, 1, 2, ' ', '1/6/2026 9:00:00 AM', 's2'), (1, 2, 3, ' ', '1/6/2026 9:00:00 AM', 's2'),
  (1, 3, 0, 'OK', '1/6/2026 9:00:00 AM', 's2');
-- Questionnaire 4, shown as a form by the plugins and answered by their tests.
insert into questionnaire (id, title) values (4, 'Form');
insert into question (id, questionnaireid, contents, questiontype, questionorder, textinputrows) values
  (4, 4, 'Colour', '0', 1, 1), (5, 4, 'Days', '1', 2, 1), (6, 4, 'Why', '2', 3, 3);
insert into questionitem (id, questionid, itemcontents, itemorder) values
  (6, 4, 'Red', 1), (7, 4, 'Blue', 2), (8, 5, 'Mon', 1), (9, 5, 'Tue', 2);

-- Shopping: products of no listed category, bought by the checkout tests (11, 12 ordered; 13, 14 short);
-- three orders for the search, dave's for the order page and the status change (dave is deleted: no member mail).
insert into products (id, kindsid, productid, productname, productorder, price, stockcount, outline, details, metakeyword, imagepath, registdatetime) values
  (11, 99, 'S-1', 'Cup', 1, 300, 4, '', '', '', '', '2026-06-01 10:00:00'),
  (12, 99, 'S-2', 'Pot', 2, 1500.5, 1, '', '', '', '', '2026-06-01 10:00:00'),
  (13, 99, 'S-3', 'Tray', 3, 800, 3, '', '', '', '', '2026-06-01 10:00:00'),
  (14, 99, 'S-4', 'Whisk', 4, 900, 1, '', '', '', '', '2026-06-01 10:00:00');
insert into sales (id, userid, zipcode, address, arrivaltime, remarks, monetaryamount, purchasedate, status) values
  (101, 'carol', '1000001', 'Tokyo 1-1', 'Morning', 'Ring twice', '600', '2026-07-01 10:00:00', 'Normal'),
  (102, 'carol', '1000001', 'Tokyo 1-1', 'Any time', '', '900', '2026-07-02 10:00:00', 'Processing'),
  (103, 'dave', '5300001', 'Osaka 2-2', 'Any time', 'After six', '800', '2026-07-03 10:00:00', 'Normal');
insert into salesdetails (salesid, productid, amount, subtotal) values (101, 11, 2, 600), (102, 14, 1, 900), (103, 13, 1, 800);
update usershoppinginfo set simei = 'Dave Jones', homephone = '0612345678' where userid = 'dave';
-- Page 16 carries forum 1's thread list (the forum feed's host-page check).
insert into pageinfo (id, culture, displaytext, contents, pageorder, toppageid, isshowinmenu, metakeyword, linkimage, status)
  values (16, 'en-US', 'Forum', '++Forum(1)++', 16, 0, 0, '', '', 'Enable');
-- Two messages; DeleteMessageBizLogic removes one by id.
insert into message (id) values (1), (2);
