/*
 * Covers the questionnaire administration logic, the stored answers with their list and analysis,
 * and the Questionnaire and Form plugins. Answers written through Answer all go to questionnaire 9
 * and join a caller's transaction, so a test decides whether they are kept. Form builds a page
 * around a plugin call and, given form data, runs the page with it; Sessions and Session read
 * answers back as short strings for comparison. Two GetCurrentInsertedBizLogic classes are in
 * scope, so each use names its full namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using PriteRex;
using PriteRex.Dal.BBS;
using PriteRex.Logic.QuestionnaireManager.Question;
using PriteRex.Logic.QuestionnaireManager.QuestionItem;
using PriteRex.Logic.QuestionnaireManager.Questionnaire;
using PriteRex.Logic.QuestionnaireManager.Response;
using PriteRex.Plugin;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using Tests.Web;
using Xunit;

namespace Tests.Questionnaire
{
    /// <summary>
    /// Questionnaires (Data/Database/rows.sql: questionnaire 1 answered twice, questionnaire 4 for
    /// the forms): the administrator's changes, the answers, their list and analysis, the plugins' form.
    /// </summary>
    [Collection("Database")]
    public class QuestionnaireTests
    {
        [Fact]
        public void QuestionnairesQuestionsAndChoicesAreAddedReorderedAndDeleted()
        {
            // The stored title comes back HTML-encoded when read by name.
            Assert.True(new InsertQuestionnaireBizLogic().Execute(new InsertQuestionnaireBizProcess { QuestionnaireTitle = "Q&A" }).Result);
            string id = new PriteRex.Logic.QuestionnaireManager.Questionnaire.GetCurrentInsertedBizLogic().Execute(null).ResultData.ToString();
            Assert.Contains(((ListQuestionnaireBizResult)new ListQuestionnaireBizLogic().Execute(null)).DataList, q => q.ID == id);
            Assert.Equal("Q&amp;A", new GetQuestionnaireNameBizLogic().Execute(new GetQuestionnaireNameBizProcess { ID = id }).ResultData);

            // The second insert is the single choice question, so the last inserted question id
            // read next belongs to it.
            new InsertQuestionBizLogic().Execute(new InsertQuestionBizProcess { QuestionnaireID = id, Contents = "Why", QuestionType = "2", QuestionOrder = "1", TextInputRows = "" });
            new InsertQuestionBizLogic().Execute(new InsertQuestionBizProcess { QuestionnaireID = id, Contents = "Which", QuestionType = "0", QuestionOrder = "2", TextInputRows = "" });
            string choice = new PriteRex.Logic.QuestionnaireManager.Question.GetCurrentInsertedBizLogic().Execute(null).ResultData.ToString();
            // Each entry is contents, type, order and rows; both questions were given empty rows
            // and read back as 1.
            Assert.Equal(new[] { "Why 2 1 1", "Which 0 2 1" }, Questions(id));
            Assert.Equal(2, Convert.ToInt32(new GetQuestionCounterBizLogic().Execute(new GetQuestionCounterBizProcess { QuestionnaireID = id }).ResultData));

            // reordered, and a free text question given its rows (none given is one row)
            string text = Questions(id, true)[0];
            // Order 3 moves Why after Which, and its rows become 4.
            new UpdateQuestionBizLogic().Execute(new UpdateQuestionBizProcess { ID = text, Order = "3", QuestionType = "2", TextInputRows = "4" });
            Assert.Equal(new[] { "Which 0 2 1", "Why 2 3 4" }, Questions(id));

            // Worked case: A gets order 5, B and C order 1, so the list reads B, C, A; A is then
            // given order 0 and moves to the front, making A, B, C, and deleting entry 1 removes
            // B.
            foreach (string item in new[] { "A", "B", "C" })
                new InsertQuestionItemBizLogic().Execute(new InsertQuestionItemBizProcess { QuestionID = choice, ItemContents = item, ItemOrder = item == "A" ? "5" : "1" });
            Assert.Equal(new[] { "B", "C", "A" }, Items(choice).Select(i => i.ItemContents));
            new UpdateItemBizLogic().Execute(new UpdateItemBizProcess { ID = Items(choice)[2].ID, ItemOrder = "0" });
            new DeleteItemBizLogic().Execute(new DeleteItemBizProcess { ID = Items(choice)[1].ID });
            Assert.Equal(new[] { "A", "C" }, Items(choice).Select(i => i.ItemContents));

            // a question goes with its choices; an empty questionnaire can then go
            new DeleteQuestionBizLogic().Execute(new DeleteQuestionBizProcess { ID = choice });
            new DeleteItemsBizLogic().Execute(new DeleteItemsBizProcess { QuestionID = choice });
            new DeleteQuestionBizLogic().Execute(new DeleteQuestionBizProcess { ID = text });
            Assert.Empty(Items(choice));
            // With both questions gone the counter reads 0 and the questionnaire is deleted.
            Assert.Equal(0, Convert.ToInt32(new GetQuestionCounterBizLogic().Execute(new GetQuestionCounterBizProcess { QuestionnaireID = id }).ResultData));
            new DeleteQuestionnaireBizLogic().Execute(new DeleteQuestionnaireBizProcess { ID = id });
            Assert.DoesNotContain(((ListQuestionnaireBizResult)new ListQuestionnaireBizLogic().Execute(null)).DataList, q => q.ID == id);
        }

        [Fact]
        public void TheAnswersOfASubmissionAreKeptTogetherOrNotAtAllAndDeletedTogether()
        {
            // Two answers of session t1 share one transaction and become visible once it commits;
            // a blank content reads back as empty and choice 0 gives no choice text.
            SylarelTransaction committed = new SylarelTransaction();
            Answer(committed, "t1", "1", "1", " ");
            Answer(committed, "t1", "3", "0", "Later");
            committed.Commit();
            Assert.Equal(new[] { "1 Search ", "3  Later" }, Session("t1", "9"));

            // Worked case: an answer of t2 joins a transaction in which a fetch for the id none
            // throws; after the throw no row of t2 can be found, so the answer did not outlast the
            // failed transaction.
            SylarelTransaction failed = new SylarelTransaction();
            Answer(failed, "t2", "1", "2", " ");
            SingleForunInfoDalFetch wrong = new SingleForunInfoDalFetch();
            wrong.JoinTransaction(failed);
            Assert.Throws<SylarelException>(() => wrong.SelectExecuteLogic(new SingleForunInfoDalProcess { ID = "none" }));
            Assert.DoesNotContain(Sessions("9"), s => s.StartsWith("t2"));

            // Only t1 remains, listed with the time Answer wrote.
            Assert.Equal(new[] { "t1 1/7/2026 8:00:00 AM" }, Sessions("9"));
            // Deleting by session removes every answer of t1, leaving questionnaire 9 without
            // sessions.
            new DeleteSessionResponseBizLogic().Execute(new DeleteSessionResponseBizProcess { SessionID = "t1" });
            Assert.Empty(Sessions("9"));
        }

        [Fact]
        public void OneSessionGivesEachChosenChoiceAndTheFreeTextAsWritten()
        {
            Assert.Equal(new[] { "s1 1/5/2026 10:00:00 AM", "s2 1/6/2026 9:00:00 AM" }, Sessions("1"));
            // The multiple choice question 2 gives one row per ticked choice; the free text keeps
            // its ampersand as written here, while the analysis below reads it encoded.
            Assert.Equal(new[] { "1 Search ", "2 News ", "2 Forum ", "3  Fine & dandy" }, Session("s1"));
        }

        [Fact]
        public void TheAnalysisCountsEachChoiceAndListsTheFreeTexts()
        {
            // Counts per choice 1 to 5 of questionnaire 1 across both sessions: choice 3 was
            // picked twice and choice 4 never.
            int[] counts = new[] { "1", "2", "3", "4", "5" }.Select(item => Convert.ToInt32(new ResponseCounterBizLogic().Execute(
                new ResponseCounterBizProcess { QuestionnaireID = "1", QuestionItemID = item }).ResultData)).ToArray();
            Assert.Equal(new[] { 1, 1, 2, 0, 1 }, counts);
            ListResponseItemBizResult texts = (ListResponseItemBizResult)new ListResponseItemBizLogic().Execute(new ListResponseItemBizProcess { QuestionnaireID = "1", QuestionID = "3" });
            Assert.Equal(new[] { "Fine &amp; dandy", "OK" }, texts.DataList.Select(t => t.Content));
        }

        [Theory]
        [InlineData("Questionnaire(4)")]
        [InlineData("Form(4)")]
        public void ThePluginsShowEachQuestionAsItsTypeAsks(string call)
        {
            // No form data is given, so the page renders without a post.
            string html = Form(call, null).Html;
            // single choice: radios of one group, the first checked; the names start with the form's own id
            Assert.Matches("<input id=\"c_(\\w{32})Item6\" type=\"radio\" name=\"c\\$\\1SelectQuestion4\" value=\"\\1Item6\" checked=\"checked\" />", html);
            Assert.Matches("<input id=\"c_(\\w{32})Item7\" type=\"radio\" name=\"c\\$\\1SelectQuestion4\" value=\"\\1Item7\" />", html);
            // multiple choice: a box a choice; free text: a box of the question's rows
            Assert.Matches("type=\"checkbox\" name=\"c\\$(\\w{32})SelectQuestion5\\$1\" value=\"\\1Item9\"", html);
            // The free text box takes its question's rows, here 3.
            Assert.Matches("<textarea [^>]*rows=\"3\" name=\"c\\$\\w{32}InputQuestion6\"", html);
            // The submit's name c$ctl10 is the field the form test posts to send.
            Assert.Contains("<input type=\"submit\" name=\"c$ctl10\" value=\"Send\"", html);
            // No verification image is rendered.
            Assert.DoesNotContain("VerifyImage", html);
        }

        [Theory]
        [InlineData("Because", "Item9", 4)]
        [InlineData("B", "Item9", 0)]
        [InlineData("Because", null, 0)]
        public void TheFormStoresAnAnswerOnlyWithAChoiceTickedAndTwoCharactersWritten(string why, string day, int rows)
        {
            // Worked case: Item7 is ticked for question 4 and the reason goes into question 6;
            // with a day given, Item8 and that day are ticked for question 5. Because with Item9
            // stores four rows, Blue, Mon, Tue and the text; a one-letter reason, or no day
            // ticked, stores nothing.
            string post = "c%24SelectQuestion4=Item7&c%24InputQuestion6=" + why + (day == null ? "" : "&c%24SelectQuestion5%240=Item8&c%24SelectQuestion5%241=" + day);
            int before = Sessions("4").Length;
            // The submit's field and an empty __EVENTTARGET make the post a click on Send.
            Form("Questionnaire(4)", post + "&c%24ctl10=Send&__EVENTTARGET=");
            // A kept submission adds one session however many rows it has.
            Assert.Equal(before + (rows == 0 ? 0 : 1), Sessions("4").Length);
            if (rows == 0)
                return;
            // the posted ids say the chosen choices; every row of the submission has one session
            string session = Sessions("4").Last().Split(' ')[0];
            // Sorted because the order of the rows is not part of the check.
            Assert.Equal(new[] { "4 Blue ", "5 Mon ", "5 Tue ", "6  Because" }, Session(session, "4").OrderBy(s => s));
        }

        /// <summary>Runs a plugin call on a page, inside a naming container "c" as a content page's holder.</summary>
        private static TestRequest.FormPage Form(string call, string form)
        {
            // Plugins are registered only when Form is not yet among them.
            if (!CaContext.Current.PluginList.Exists(type => type.Name == "Form"))
                CaInitialization.InitPlugin();
            return TestRequest.RunPage(page =>
            {
                // the page is the handler that runs, as the host's pipeline makes it (WebContext reads its ViewState)
                typeof(HttpContext).GetMethod("PushHandler", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(HttpContext.Current, new object[] { page.Page });
                page.Controls.Add(new HtmlHead());
                // The holder's id c is where the c_ and c$ prefixes in the asserted ids and names
                // come from.
                UserControl holder = new UserControl { ID = "c" };
                page.Controls.Add(holder);
                foreach (Control control in new ContentConvertor().DynamicControl("++" + call + "++"))
                    holder.Controls.Add(control);
            }, form);
        }

        private static string[] Questions(string questionnaire, bool ids = false)
        {
            ListQuestionBizResult result = (ListQuestionBizResult)new ListQuestionBizLogic().Execute(new ListQuestionBizProcess { QuestionnaireID = questionnaire });
            // With ids set, only the question ids are returned, in the same order.
            return result.DataList.Select(q => ids ? q.ID : q.Contents + " " + q.QuestionType + " " + q.QuestionOrder + " " + q.TextInputRows).ToArray();
        }

        private static List<ListQuestionItemBizResultElement> Items(string question)
        {
            return ((ListQuestionItemBizResult)new ListQuestionItemBizLogic().Execute(new ListQuestionItemBizProcess { QuestionID = question })).DataList;
        }

        private static void Answer(SylarelTransaction transaction, string session, string question, string item, string content)
        {
            InsertResponseBizLogic logic = new InsertResponseBizLogic();
            logic.JoinTransaction(transaction);
            // Every answer goes to questionnaire 9 with the same time, so Sessions lists them with
            // a known time.
            logic.Execute(new InsertResponseBizProcess { QuestionnaireID = "9", QuestionID = question, QuestionItemID = item, Content = content, ResponseDatatime = "1/7/2026 8:00:00 AM", ResponseSession = session });
        }

        private static string[] Session(string session, string questionnaire = "1")
        {
            GetOneSessionBizResult result = (GetOneSessionBizResult)new GetOneSessionBizLogic().Execute(new GetOneSessionBizProcess { QuestionnaireID = questionnaire, ResponseSession = session });
            // ResponseContent is trimmed, so a single space stored for a choice answer reads as
            // empty and the entry ends with a space.
            return result.DataList.Select(r => r.QuestionID + " " + r.QuestionItemContent + " " + r.ResponseContent.Trim()).ToArray();
        }

        private static string[] Sessions(string questionnaire)
        {
            ListSessionBizResult result = (ListSessionBizResult)new ListSessionBizLogic().Execute(new ListSessionBizProcess { QuestionnaireID = questionnaire });
            // One entry per session: its id and its time.
            return result.DataList.Select(s => s.ResponseSession + " " + s.ResponseDatatime).ToArray();
        }
    }
}
