/*
 * Lists product kinds as links, and for a chosen kind shows one page of its products in a grid,
 * with delete and edit actions. Page_Load first checks the query string for TargetCulture, Page
 * and the optional Cid. It then builds the kind links, which point back to this page with
 * Action=select. When Cid and Action=select are present, it loads that kind's products and points
 * the append button at ProductEdit.aspx for that kind. Grid deletes come back to this page with
 * the same TargetCulture; selecting a row opens the edit page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYLAREL.Web;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using SYLAREL.BusinessLogic;
using PriteRex.Logic.Products;
using PriteRex.Logic.ProductKinds;
using SylarelGridView = SYLAREL.Web.Controls.SylarelGridView;

namespace WebApplication.Admin
{
    public partial class ProductManager : PriteRex.Pages.SecurityPage
    {
        /// <summary>
        /// Hides the base Master with an AdminHead-typed view. The explicit cast throws if the
        /// page's master is not an AdminHead.
        /// </summary>
        public new AdminHead Master
        {
            get
            {
                return (AdminHead)base.Master;
            }
        }
        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // This must come first: the return URL and the kind links below both use
            // QueryString_TargetCulture, and it throws on a missing or unsupported culture.
            initQueryString();

            TransitionDefinition_OperationResult = "ProductManager.aspx?TargetCulture=" + QueryString_TargetCulture;

            ShowClassificationNode();

            // The product grid is filled only when a Cid and an Action are both present and Action
            // is exactly "select". When both are present but Action differs, ButtonAppend keeps
            // its default PostBackUrl.
            if (!string.IsNullOrEmpty(QueryString_Cid) && Request.QueryString["Action"] != null)
            {
                if (Request.QueryString["Action"].Equals("select"))
                {
                    ButtonAppend.PostBackUrl = "ProductEdit.aspx?Action=append&Cid=" + QueryString_Cid + "&TargetCulture=" + QueryString_TargetCulture;
                    // TagName was put into the link URL-encoded by ShowClassificationNode and is
                    // decoded here for the button caption.
                    ButtonAppend.Text = string.Format(MessageManager.GetValue("AdminD0020", HttpUtility.UrlDecode(Request.QueryString["TagName"])));
                    ShowProductNode(QueryString_Cid);
                }
            }
            else
            {
                ButtonAppend.PostBackUrl = "ProductEdit.aspx?Action=append&TargetCulture=" + QueryString_TargetCulture;
            }
        }

        #region InitInterface
        private void InitInterface()
        {
            ButtonAppend.Text = MessageManager.GetValue("AdminD0052");
        }
        #endregion

        /// <summary>
        /// Asks for the page QueryString_PageIndex of products for kind kindsid, using the
        /// configured page size. PageDivider1 gets the same page size and the total count so its
        /// page links match the rows bound to the grid.
        /// </summary>
        private void ShowProductNode(string kindsid)
        {
            DisplayProductListBizProcess process = new DisplayProductListBizProcess();
            process.KindsID = kindsid;
            process.PageIndex = QueryString_PageIndex;
            process.OnePageMaxItemsCount = PriteRex.CaSettings.ProductCountInPage;

            DisplayProductListBizLogic logic = new DisplayProductListBizLogic();
            DisplayProductListBizResult result = (DisplayProductListBizResult)logic.Execute(process);

            PageDivider1.OnePageMaxItemCount = PriteRex.CaSettings.ProductCountInPage;
            PageDivider1.DispalyPageCount = PriteRex.CaSettings.AdminTablePageDividerDisplayCount;
            PageDivider1.ItemCount = result.TotalProductCount;

            SylarelGridView1.DataSource = result.DataList;
            SylarelGridView1.DataBind();
        }

        /// <summary>
        /// Builds one anchor per kind by appending to LabelKindsList.Text. Each anchor carries
        /// Action=select, the kind ID as Cid, the URL-encoded name and the current TargetCulture,
        /// which is what Page_Load's select branch reads.
        /// </summary>
        private void ShowClassificationNode()
        {
            DisplayProductKindsListBizProcess process = new DisplayProductKindsListBizProcess();
            process.Culture = QueryString_TargetCulture;
            DisplayProductKindsListBizLogic logic = new DisplayProductKindsListBizLogic();
            DisplayProductKindsListBizResult result = (DisplayProductKindsListBizResult)logic.Execute(process);

            foreach (DisplayProductKindsListBizResultElement element in result.DataList)
            {

                LabelKindsList.Text += "<a href=ProductManager.aspx?Action=select&Cid="
                        + element.ID + "&TagName=" + HttpUtility.UrlEncode(element.Name) + "&TargetCulture=" + QueryString_TargetCulture + ">"
                        + element.Name + "</a>&nbsp;&nbsp;&nbsp;";
            }
        }

        private void initQueryString()
        {
            // A missing TargetCulture and an unsupported one both raise the same NoRetry error.
            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["TargetCulture"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.NoRetry };
            QueryString_TargetCulture = Request.QueryString["TargetCulture"];
            if (!PriteRex.SupportCulture.IsSupport(QueryString_TargetCulture))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.NoRetry };

            QueryString_Cid = Request.QueryString["Cid"];

            // A Page value that fails ValidateInteger raises the NoRetry error before any
            // conversion is attempted.
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Page"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.NoRetry };
            QueryString_PageIndex = Convert.ToInt32(Request.QueryString["Page"]);
            // Convert.ToInt32 returns 0 for a null string, so a page that converts to 0 becomes 1.
            // Page numbering here therefore starts at 1.
            QueryString_PageIndex = QueryString_PageIndex == 0 ? 1 : QueryString_PageIndex;
        }

        protected void SylarelGridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DeleteProductBizProcess bizPro = new DeleteProductBizProcess();
            // The product ID is read as the text of the row's first cell, so the grid's first
            // column must hold the ID.
            bizPro.ID = SylarelGridView1.Rows[e.RowIndex].Cells[0].Text;
            DeleteProductBizLogic bizLogic = new DeleteProductBizLogic();
            BizResult bizResult = bizLogic.Execute(bizPro);
            if (bizResult.Result)
            {
                // After showing the message, navigation goes to the URL Page_Load built, which
                // keeps TargetCulture. A failed delete shows nothing.
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
        }

        protected void SylarelGridView1_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {
            // Uses the first cell of the selected row as Pid, in the same way RowDeleting does.
            Response.Redirect("ProductEdit.aspx?Action=edit&Pid=" + SylarelGridView1.Rows[e.NewSelectedIndex].Cells[0].Text + "&TargetCulture=" + QueryString_TargetCulture);
        }

        #region 变量

        /// <summary>
        /// Set in Page_Load to ProductManager.aspx with the current TargetCulture. It stays empty
        /// until then.
        /// </summary>
        private string TransitionDefinition_OperationResult = string.Empty;
        private string QueryString_TargetCulture = string.Empty;
        private int QueryString_PageIndex = 1;
        private string QueryString_Cid = string.Empty;

        #endregion
    }
}
