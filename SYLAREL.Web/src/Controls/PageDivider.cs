/*
 * Renders a numbered pager whose links rewrite the current URL's Page query value. The page count
 * is worked out on the first render from ItemCount and OnePageMaxItemCount. Pages are shown in
 * fixed windows of DispalyPageCount, and the ＜＜ and ＞＞ links jump a whole window back or forward.
 * The current page is read from the query string on every access rather than kept in the control.
 * ItemCount and DispalyPageCount survive postbacks through view state, under keys that embed the
 * control's ID.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// ページャコントロール
    /// </summary>
    [ToolboxData("<{0}:PageDivider runat=server></{0}:PageDivider>")]
    [DefaultProperty("Text")]
    public class PageDivider : WebControl
    {
        /// <summary>
        /// Fallback window size, used until DispalyPageCount is assigned and stored in view state.
        /// </summary>
        private int displayPageCount_ = 5;
        /// <summary>
        /// Kept only in this field and not in view state, so it must be set on every request; a
        /// value of zero makes the page-count division throw DivideByZeroException.
        /// </summary>
        private int onePageMaxItemCount_ = 1;

        /// <summary>
        /// Zero means not yet computed; RenderContents fills it lazily through calPageCount.
        /// </summary>
        private int pageCount_ = 0;
        private int currentPageIndex_ = 1;
        private const string DispalyPageCountViewName = "{0}DispalyPageCount";
        private const string ItemCountViewName = "{0}ItemCount";
        private int itemCount_ = 1;

        /// <summary>
        /// ページ数
        /// </summary>
        public int PageCount
        {
            get
            {
                return pageCount_;
            }
            private set
            {
                pageCount_ = value;
            }
        }

        /// <summary>
        /// 文字列を取得または設定します
        /// </summary>
        [Category("Sylarel")]
        [DefaultValue("")]
        [Localizable(true)]
        public string Text
        {
            get
            {
                String s = (String)ViewState["Text"];
                // An unset Text falls back to the control ID in brackets, e.g. [pager1].
                return ((s == null) ? "[" + this.ID + "]" : s);
            }
            set
            {
                ViewState["Text"] = value;
            }
        }
        
        /// <summary>
        /// 現在ページインデックスを取得または設定
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                // Read fresh from the request on each access, so a value stored by the setter
                // lasts only until the next read. A missing Page key means page 1, and a
                // non-numeric value makes Convert.ToInt32 throw FormatException.
                var qs = UrlUtility.GetQueryString();
                if (qs.ContainsKey("Page"))
                    currentPageIndex_ = Convert.ToInt32(qs["Page"]);
                else
                    currentPageIndex_ = 1;
                return currentPageIndex_;
            }
            set
            {
                currentPageIndex_ = value <= 0 ? 1 : value;

                if (currentPageIndex_ <= 0)
                {
                    HttpContext.Current.Response.Redirect(UrlUtility.SetQuerystring("Page", currentPageIndex_.ToString()));
                } else if (currentPageIndex_ > pageCount_)
                {
                    // Past the last page the index is clamped, and the browser is sent to the same
                    // URL with Page set to the last page; Response.Redirect(url) ends the current
                    // response.
                    currentPageIndex_ = pageCount_;
                    HttpContext.Current.Response.Redirect(UrlUtility.SetQuerystring("Page", pageCount_.ToString()));
                }
            }
        }

        /// <summary>
        /// 総アイテム数を取得または設定
        /// </summary>      
        public int ItemCount 
        {
            get
            {
                // The key embeds the ID, e.g. ID pager1 gives pager1ItemCount, so several pagers
                // on one page keep separate values.
                var value = this.ViewState[string.Format(ItemCountViewName, this.ID)];
                return value == null ? itemCount_ : Convert.ToInt32(value);
            }
            set
            {
                itemCount_ = value;
                this.ViewState[string.Format(ItemCountViewName, this.ID)] = itemCount_;
            }
        }

        /// <summary>
        /// 一ページあたり最大行数を取得または設定
        /// </summary>       
        [Browsable(true)]
        public int OnePageMaxItemCount
        {
            get { return onePageMaxItemCount_; }
            set { onePageMaxItemCount_ = value; }
        }

        /// <summary>
        /// 最大表示ページ数を取得または設定
        /// </summary>        
        public int DispalyPageCount
        {
            get
            {
                var value = this.ViewState[string.Format(DispalyPageCountViewName, this.ID)];
                return value == null ? displayPageCount_ : Convert.ToInt32(value);
            }
            set
            {
                displayPageCount_ = value;
                this.ViewState[string.Format(DispalyPageCountViewName, this.ID)] = displayPageCount_;
            }
        }

        /// <summary>
        /// onInit文のオーバライド
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        /// <summary>
        /// 出力
        /// </summary>
        /// <param name="output"></param>
        protected override void RenderContents(HtmlTextWriter output)
        {
            // The designer has no request or query string, so a fixed sample is drawn instead.
            if (this.DesignMode)
            {
                output.Write("＜＜ [1] [2] [3] [4] [5] ＞＞");
            }
            else
            {
                // Computed lazily on the first render that finds the count unset.
                if (pageCount_ == 0)
                    calPageCount();

                // A single page needs no pager, so nothing visible is written.
                if (pageCount_ == 1)
                {
                    output.Write("");
                    return;
                }

                int startPage = 1;
                int endPage = 1;

                // Assigning through the setter redirects to the last page when the requested page
                // is past the end.
                if (CurrentPageIndex > pageCount_)
                    CurrentPageIndex = pageCount_;

                if (pageCount_ > DispalyPageCount)
                {
                    // Windows are aligned to multiples of DispalyPageCount. With 5 and page 7, 7 %
                    // 5 = 2 gives pages 6 to 10. Page 10 takes the else branch, 5 * (2 - 1) + 1 =
                    // 6 to 10, which keeps a window's last page inside that window.
                    if (CurrentPageIndex % DispalyPageCount != 0)
                    {
                        startPage = DispalyPageCount * (CurrentPageIndex / DispalyPageCount) + 1;
                        endPage = DispalyPageCount * (CurrentPageIndex / DispalyPageCount + 1);
                    }
                    else
                    {
                        startPage = DispalyPageCount * (CurrentPageIndex / DispalyPageCount - 1) + 1;
                        endPage = DispalyPageCount * (CurrentPageIndex / DispalyPageCount);
                    }
                }
                else
                {
                    startPage = 1;
                    endPage = pageCount_;
                }

                //１．前ページをつける
                //２．各ページのリンクをつける
                //３．次ページをつける

                string tmp = string.Empty;

                // The back link targets the first page of the previous window, e.g. start 6 with
                // window 5 links to page 1; the first window gets no back link.
                if (startPage - DispalyPageCount > 0)
                {
                    tmp += "<a href=\"" + HttpUtility.HtmlAttributeEncode(UrlUtility.SetQuerystring("Page", (startPage - DispalyPageCount).ToString())) + "\"> ＜＜ </a>";
                }
                for (int pageIndex = startPage; pageIndex <= endPage; pageIndex++)
                {
                    // The last window can reach past pageCount_, e.g. pages 11 to 15 with only 12
                    // pages, so the loop stops at the last real page.
                    if (pageIndex <= pageCount_)
                    {
                        // The current page is shown as plain bracketed text rather than as a link.
                        if (pageIndex != CurrentPageIndex)
                            tmp += "&nbsp;&nbsp;<a href=\"" + HttpUtility.HtmlAttributeEncode(UrlUtility.SetQuerystring("Page", pageIndex.ToString())) + "\">[" + pageIndex + "]</a> ";
                        else
                            tmp += "&nbsp;&nbsp;[" + pageIndex + "] ";
                    }
                    else
                        break;
                }
                // Shown only when the next window holds at least one page, e.g. start 6, window 5
                // and 12 pages gives 11 <= 12 and a link to page 11.
                if (startPage + DispalyPageCount <= pageCount_)
                {
                    tmp += "<a href=\"" + HttpUtility.HtmlAttributeEncode(UrlUtility.SetQuerystring("Page", (startPage + DispalyPageCount).ToString())) + "\"> ＞＞ </a>";
                }
                output.Write(tmp);
            }
        }

        /// <summary>
        /// ページ数を計算
        /// </summary>
        private void calPageCount()
        {
            // Rounds up: 23 items at 10 per page gives 23 % 10 = 3, so 2 + 1 = 3 pages, while 20
            // items gives exactly 2.
            if (ItemCount % OnePageMaxItemCount == 0)
            {
                pageCount_ = ItemCount / OnePageMaxItemCount;
            }
            else
            {
                pageCount_ = ItemCount / OnePageMaxItemCount + 1;
            }
        }
    }
}
