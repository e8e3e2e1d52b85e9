/*
 * Renders one response session of a questionnaire as a table, showing each question's numbered
 * text followed by that session's answer. The questionnaire ID comes from CaSession and the
 * session ID from the query string. InitPage makes two business calls: one lists the questions and
 * the other lists this session's responses. It then matches responses to questions by ID and calls
 * Flush to output the table.
 */
using System;
using SYLAREL.BusinessLogic;
using PriteRex;
using PriteRex.Pages;
using PriteRex.Logic.QuestionnaireManager;
using PriteRex.Logic.QuestionnaireManager.Question;
using PriteRex.Logic.QuestionnaireManager.Response;
using SYLAREL.Core;
using SYLAREL.Web.Controls;

namespace WebApplication.Admin.Questionnaire
{
    /// <summary>
    /// 18.2 设置问卷调查明细画面
    /// </summary>
    public class ViewOneSession : SecurityPage
    {
        protected MenuTable MenuTableOneSession;

        protected void Page_Load(object sender, EventArgs e)
        {
            // If either ID is missing, nothing is queried and the table is left unfilled.
            if (!string.IsNullOrEmpty(Request.QueryString["SessionID"]) &&
                !string.IsNullOrEmpty(CaSession.QuestionnaireID))
            {
                InitPage(CaSession.QuestionnaireID, Request.QueryString["SessionID"]);
            }
        }

        private void InitPage(String questionnaireId, String sessionid)
        {
            #region 初始化
            // '调用BizLogic列出调查问卷的所有题目（一般问题、圈选问题）
            ListQuestionBizProcess bizProc = new ListQuestionBizProcess();
            bizProc.QuestionnaireID = questionnaireId;
            ListQuestionBizLogic bizLogic = new ListQuestionBizLogic();
            ListQuestionBizResult bizResult = (ListQuestionBizResult)bizLogic.Execute(bizProc);

            MenuTableOneSession.InitTable(MenuTableDisplayType.VerticalRow);
            // Each question takes two rows, title and answer, plus one extra row. For example, 4
            // questions give 4 * 2 + 1 = 9.
            MenuTableOneSession.RowCount = bizResult.DataList.Count * 2 + 1;
            MenuTableOneSession.TurnBackNumber = 1;
            MenuTableOneSession.TextHorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            MenuTableOneSession.CssClass = "AdminTable";

            // '调用BizLogic列出选中问卷的所有题目答案
            GetOneSessionBizProcess BP = new GetOneSessionBizProcess();
            BP.ResponseSession = sessionid;
            BP.QuestionnaireID = questionnaireId;
            GetOneSessionBizLogic BL = new GetOneSessionBizLogic();
            GetOneSessionBizResult BR = (GetOneSessionBizResult)BL.Execute(BP);
            int i = 1;
            //前台输出
            foreach (ListQuestionBizResultElement element in bizResult.DataList)
            {
                // Numbering starts at 1 and follows the order of the question list.
                MenuTableOneSession.AddContex(i + " : " + element.Contents, "QuestionnaireTitle");

                String outputStr = string.Empty;
                foreach (GetOneSessionBizResultElement BE in BR.DataList)
                {
                    // All responses are scanned for every question, so a question with no matching
                    // response gets an empty answer row.
                    if (String.Equals(element.ID, BE.QuestionID))
                    {
                        // For type "2", the HTML-encoded response text is taken, and a later
                        // matching response replaces an earlier one.
                        if (String.Equals(element.QuestionType, "2"))
                        {
                            outputStr = System.Web.HttpUtility.HtmlEncode(BE.ResponseContent);
                        }
                        else
                        {
                            // For other types, each matching item's text is appended with a line
                            // break. A question with two chosen items therefore shows both, one
                            // per line.
                            outputStr += BE.QuestionItemContent + "<br />";
                        }
                    }
                }
                MenuTableOneSession.AddContex(outputStr);
                i++;
            }

            MenuTableOneSession.Flush();
            #endregion
        }
    }
}
