namespace WebApplication.Contents
{
    public partial class Checkout
    {
        protected global::SYLAREL.Web.Controls.Label LabelYubinDes;
        protected global::SYLAREL.Web.Controls.Label LabelYubin;
        protected global::SYLAREL.Web.Controls.Label LabelJyusyoDes;
        protected global::SYLAREL.Web.Controls.Label LabelJyusyo;
        protected global::SYLAREL.Web.Controls.Label LabelArrivalTimeDes;
        protected global::SYLAREL.Web.Controls.Label LabelArrivalTime;
        protected global::SYLAREL.Web.Controls.Label LabelCommentDes;
        protected global::SYLAREL.Web.Controls.Label LabelRemark;
        protected global::SYLAREL.Web.Controls.Label LabelOrderListDes;
        protected global::SYLAREL.Web.Controls.MenuTable MenuTableOrderList;
        protected global::SYLAREL.Web.Controls.Label LabelTotalDes;
        protected global::SYLAREL.Web.Controls.Label LabelTotal;
        protected global::SYLAREL.Web.Controls.Button ButtonSubmit;
    }
}
