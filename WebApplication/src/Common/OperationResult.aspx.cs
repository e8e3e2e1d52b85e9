/*
 * Shows a success or failure message for an operation, chosen by the Result query value. Init
 * fills the title and return texts, and Load validates Result and then sets the message text and
 * its colour.
 */
using System;
using System.Web;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using PriteRex;
using PriteRex.Pages;

namespace WebApplication.Common
{
    public class OperationResult : NormalPage
    {
        protected SYLAREL.Web.Controls.Label DisplayLabelTitle;
        protected SYLAREL.Web.Controls.Label DisplayLabelMessage;
        protected SYLAREL.Web.Controls.Label DisplayLabelReturn;

        /// <summary>
        /// クエリーストリング。操作の結果が含まれます。
        /// </summary>
        private bool QueryString_OperationResult = false;

        protected void Page_Init(object sender, EventArgs e)
        {
            // The fixed title and return texts are set in Init, before Load reads the query
            // string.
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            initQueryString();

            // True shows PageD0031 in green and false shows PageD0034 in red; because the field is
            // a bool, one of the two branches always runs.
            if (this.QueryString_OperationResult == true)
            {
                this.DisplayLabelMessage.ForeColor = Color.Green;
                this.DisplayLabelMessage.Text = MessageManager.GetValue("PageD0031");
            }
            else if (this.QueryString_OperationResult == false)
            {
                this.DisplayLabelMessage.ForeColor = Color.Red;
                this.DisplayLabelMessage.Text = MessageManager.GetValue("PageD0034");
            }
        }

        /// <summary>
        /// クエリーストリングの初期化を行います。
        /// </summary>
        private void initQueryString()
        {
            // Requestオブジェクトから、操作の結果を取得して、クエリーストリングに格納します。
            if (!SYLAREL.Core.Validate.ValidateBoolean(base.Request.QueryString["Result"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                { ErrorType = SYLAREL.Core.ErrorType.ContrabandInformation };

            // Convert.ToBoolean accepts True or False in any letter case, so "true" gives true.
            // Values that ValidateBoolean rejects throw SylarelException before reaching this
            // call.
            this.QueryString_OperationResult = Convert.ToBoolean(base.Request.QueryString["Result"]);
        }

        /// <summary>
        /// 翻訳されたメッセージを表示する処理。フォーマットを行った上でメッセージを取得して画面に表示します。
        /// </summary>
        private void InitInterface()
        {
            // タイトルに	操作結果	を表示させます。
            this.DisplayLabelTitle.Text = MessageManager.GetValue("PageD0017");

            // 戻る文字列を表示します。
            this.DisplayLabelReturn.Text = MessageManager.GetValue("PageD0014");
        }
    }
}
