/*
 * Admin page that creates or edits a single product for one target culture. Page_Load first
 * validates the TargetCulture query value, which every redirect URL then carries. On the first
 * request it fills the kind drop-down list. It then either loads an existing product (Action=edit
 * with Pid) or fixes the kind for a new one (Action=append with Cid). ButtonUpdate_Click copies
 * the form into one process object and sends it to the update or insert logic according to the
 * Action value, then redirects to the product list with a message on success.
 */
namespace WebApplication.Admin.ProductInfo
{
    using System;
    using System.Data;

    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using SYLAREL.BusinessLogic;
    using SYLAREL.Core;
    using SYLAREL.Web.Controls;

    public class ProductEdit : PriteRex.Pages.SecurityPage
    {
        /// <summary>
        /// Redirect target after a successful save; Page_Load replaces it on every request with a
        /// URL that carries the validated culture, so this initial value is never the one used.
        /// </summary>
        private string TransitionDefinition_OperationResult = "ProductManager.aspx";

        /// <summary>
        /// Redirect target used when the culture has no product kinds, so the kind list would have
        /// nothing to choose from.
        /// </summary>
        private string TransitionDefinition_Kind = "ClassificationManager.aspx";

        /// <summary>
        /// Validated TargetCulture query value; it stays empty until initQueryString runs at the
        /// start of Page_Load.
        /// </summary>
        private string QueryString_TargetCulture = string.Empty;

        protected System.Web.UI.WebControls.Label LabelProductName;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxProductName;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected SYLAREL.Web.Controls.Label DisplayLabelProductId;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxProductId;
        protected System.Web.UI.WebControls.Label LabelKindName;
        protected SYLAREL.Web.Controls.DropDownList CustomDropDownListKind;
        protected SYLAREL.Web.Controls.Label DisplayLabelOrder;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxOrder;
        protected SYLAREL.Web.Validator.RangeFigureValidator FigureRangeValidator1;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.Label LabelPrice;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxPrice;
        protected SYLAREL.Web.Validator.FinanceValueValidator FinanceValueValidator1;
        protected SYLAREL.Web.Controls.Label LabelStockCount;
        protected SYLAREL.Web.Controls.TextBox TextBoxStockCount;
        protected SYLAREL.Web.Validator.FigureValidator FigureValidator1;
        protected System.Web.UI.WebControls.Label LabelOutline;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxProductOutline;
        protected SYLAREL.Web.Controls.Label DisplayLabelKeyword;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxKeyword;
        protected System.Web.UI.WebControls.Label LabelDetails;
        protected WebApplication.WebParts.SylarelEditorBox SylarelEditorBox1;
        protected SYLAREL.Web.Controls.Label DisplayLabelSelectImage;
        protected SYLAREL.Web.Controls.Label DisplayLabelImageNotfiy;
        protected SYLAREL.Web.Controls.Button CustomButtonUpdate;
        protected System.Web.UI.WebControls.Label LabelImageShow;
        protected SYLAREL.Web.Controls.ImageView ImageView1;
        protected SYLAREL.Web.Controls.Label DisplayLabelImageExisting;

        /// <summary>
        /// Gets a strongly typed Master property that returns a <see cref="AdminHead"/> reference.
        /// </summary>
        /// <value>The Master property as <see cref="AdminHead"/></value>
        public new AdminHead Master
        {
            // The cast throws InvalidCastException if the page is placed in a master page of
            // another type.
            get { return (AdminHead)base.Master; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Must run first: it throws for a missing or unsupported culture before that value is
            // put into any URL or business call.
            this.initQueryString();
            this.TransitionDefinition_OperationResult = "ProductManager.aspx?TargetCulture=" + this.QueryString_TargetCulture;
            // Runs on postbacks too, so the localized captions are set on every request.
            this.InitInterface();
            if (!IsPostBack)
            {
                PriteRex.Logic.ProductKinds.DisplayProductKindsListBizProcess p = new PriteRex.Logic.ProductKinds.DisplayProductKindsListBizProcess();
                p.Culture = this.QueryString_TargetCulture;
                BizLogic bl = new PriteRex.Logic.ProductKinds.DisplayProductKindsListBizLogic();

                PriteRex.Logic.ProductKinds.DisplayProductKindsListBizResult result = bl.Execute(p) as PriteRex.Logic.ProductKinds.DisplayProductKindsListBizResult;
                // With no kinds, the admin is sent to the kind manager for the same culture
                // instead of seeing an empty list.
                if (result.DataList.Count == 0)
                {
                    WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminE0020"), TransitionDefinition_Kind + "?TargetCulture=" + this.QueryString_TargetCulture);
                }
                else
                {
                    foreach (BizResultElement ele in result.DataList)
                    {
                        PriteRex.Logic.ProductKinds.DisplayProductKindsListBizResultElement element = (PriteRex.Logic.ProductKinds.DisplayProductKindsListBizResultElement)ele;
                        ListItem item = new ListItem();
                        item.Text = element.Name;
                        // The value is the numeric kind ID as text; ButtonUpdate_Click reads it
                        // back with int.Parse, and ShowProductDetails selects by the same text
                        // form.
                        item.Value = element.ID.ToString();

                        this.CustomDropDownListKind.Items.Add(item);
                    }

                    // The list is filled before this point so that the kind ID selected by
                    // ShowProductDetails or taken from Cid has a matching item. string.Equals is
                    // case-sensitive, so Action must be exactly edit or append. A missing Action
                    // matches neither branch and leaves an empty form.
                    if (this.Request.QueryString["Pid"] != null && string.Equals("edit", this.Request.QueryString["Action"]))
                    {
                        ShowProductDetails();
                    }
                    else if (!string.IsNullOrEmpty(this.Request.QueryString["Cid"]) && string.Equals("append", this.Request.QueryString["Action"]))
                    {
                        // Adding into a known kind: the kind is preselected and locked, and the
                        // image preview is hidden because there is no stored image yet.
                        this.CustomDropDownListKind.SelectedValue = this.Request.QueryString["Cid"];
                        this.CustomDropDownListKind.Enabled = false;
                        this.ImageView1.Visible = false;
                    }
                }
            }
        }

        private void InitInterface()
        {
            this.LabelDetails.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0016");
            this.DisplayLabelSelectImage.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0101");
            this.LabelImageShow.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0017");
            this.LabelKindName.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0006");
            this.LabelOutline.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0018");
            this.LabelProductName.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0019");
            this.DisplayLabelProductId.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0038");
            this.DisplayLabelImageNotfiy.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0068");
            this.DisplayLabelImageExisting.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0069");
            this.CustomButtonUpdate.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0195");
            
            this.DisplayLabelOrder.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0071");
            this.DisplayLabelKeyword.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0046");
        }

        /// <summary>
        /// Loads the product named by the Pid query value into the form. Used on first load in edit
        /// mode and again after an update, so the form shows what was stored.
        /// </summary>
        private void ShowProductDetails()
        {
            PriteRex.Logic.Products.GetProductDetailsBizProcess p = new PriteRex.Logic.Products.GetProductDetailsBizProcess();
            p.ID = this.Request.QueryString["Pid"];
            BizLogic bl = new PriteRex.Logic.Products.GetProductDetailsBizLogic();

            PriteRex.Logic.Products.GetProductDetailsBizResult result = bl.Execute(p) as PriteRex.Logic.Products.GetProductDetailsBizResult;
            this.CustomTextBoxProductId.Text = result.ProductID;
            this.CustomTextBoxProductName.Text = result.Name;
            this.CustomTextBoxOrder.Text = result.ProductOrder;
            this.CustomTextBoxProductOutline.Text = result.OutLine;
            // Details are passed through StringUtility.StringDecode before being placed in the
            // editor; the save path sends the editor text as it is.
            SylarelEditorBox1.Text = StringUtility.StringDecode(result.Details);
            // A price equal to 0 leaves the box empty, and on save an empty box means p.Price is
            // not assigned. A stored price of 0 therefore shows as blank and is sent back without
            // a price value.
            if (result.Price != default(decimal)) this.CustomTextBoxPrice.Text = result.Price.ToString();
            this.CustomTextBoxKeyword.Text = result.MetaKeyword;

            // Selects by the kind ID text, matching the item values built in Page_Load.
            this.CustomDropDownListKind.SelectedValue = result.KindsID.ToString();
            this.TextBoxStockCount.Text = result.StockCount.ToString();

            // With an image path the preview shows it; otherwise the preview is hidden and
            // DisplayLabelImageExisting is shown in its place.
            if (!string.IsNullOrEmpty(result.ImagePath))
            {
                this.ImageView1.ImageUrl = result.ImagePath;
                this.ImageView1.Visible = true;
                this.DisplayLabelImageExisting.Visible = false;
            }
            else
            {
                this.DisplayLabelImageExisting.Visible = true;
                this.ImageView1.Visible = false;
            }
        }

        /// <summary>
        /// Saves the form. Price and stock are parsed only when their boxes are non-empty, and
        /// decimal.Parse or int.Parse throw on text they cannot read. RegistDatetime is stamped
        /// with the server's local time on every save, including updates.
        /// </summary>
        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            PriteRex.Logic.Products.InsertUpdateProductBizProcess p = new PriteRex.Logic.Products.InsertUpdateProductBizProcess();
            p.ProductID = this.CustomTextBoxProductId.Text;
            p.Name = this.CustomTextBoxProductName.Text;
            p.OutLine = this.CustomTextBoxProductOutline.Text;
            p.ProductOrder = this.CustomTextBoxOrder.Text;
            p.Details = this.SylarelEditorBox1.Text;
            p.MetaKeyword = this.CustomTextBoxKeyword.Text;
            

            if (!string.IsNullOrEmpty(this.CustomTextBoxPrice.Text)) p.Price = decimal.Parse(this.CustomTextBoxPrice.Text);

            p.KindsID = int.Parse(this.CustomDropDownListKind.SelectedValue);
            p.RegistDatetime = DateTime.Now;
            
            if(!string.IsNullOrEmpty(this.TextBoxStockCount.Text)) p.StockCount = int.Parse(this.TextBoxStockCount.Text);
           
            // The image path arrives as the raw xImagePath form field rather than from a server
            // control. It is assigned only when non-empty, so a save without a new image sends no
            // path.
            if (!string.IsNullOrEmpty(Request.Form["xImagePath"]))
            {
                p.ImagePath = Request.Form["xImagePath"];
            }

            // Action decides the operation: edit converts Pid with int.Parse and calls the update
            // logic, append calls the insert logic, and any other value throws the URLCrack
            // exception.
            if (this.Request.QueryString["Action"].Equals("edit"))
            {
                p.ID = int.Parse(Request.QueryString["Pid"]);
                PriteRex.Logic.Products.UpdateProductBizLogic bl = new PriteRex.Logic.Products.UpdateProductBizLogic();
                BizResult result = bl.Execute(p);
                if (result.Result)
                {
                    // On success, the message box carries the culture-specific product list URL
                    // built in Page_Load.
                    WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                }
                // Reloads from the store whatever the update returned, so the form reflects the
                // saved record.
                ShowProductDetails();
            }
            else if (this.Request.QueryString["Action"].Equals("append"))
            {
                PriteRex.Logic.Products.InsertProductBizLogic bl = new PriteRex.Logic.Products.InsertProductBizLogic();
                BizResult result = bl.Execute(p);
                if (result.Result)
                {
                    WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                }
            }
            else
            {
                throw new SylarelException(SYLAREL.Core.MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.URLCrack };
            }
        }

        #region QueryString validate 

        /// <summary>
        /// Reads TargetCulture and throws a URLCrack exception when it fails the required check or
        /// is not a supported culture. The field is assigned between the two checks, so it holds
        /// the raw value when the second check fails.
        /// </summary>
        private void initQueryString()
        {
            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["TargetCulture"])) 
                throw new SylarelException(SYLAREL.Core.MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.URLCrack };

            this.QueryString_TargetCulture = Request.QueryString["TargetCulture"];

            if(!PriteRex.SupportCulture.IsSupport(this.QueryString_TargetCulture))
                throw new SylarelException(SYLAREL.Core.MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.URLCrack };
        }

        #endregion
    }
}
