using System;
using System.ComponentModel;
using System.Web;
using System.Threading;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Controls
{
    [DefaultEvent("ThreadWork"),
    ToolboxData("<{0}:ThreadPoolButton ID='ThreadPoolButton' Text='ThreadPoolButton' runat=\"server\" />"),
    DefaultProperty("Text")]
    public class ThreadPoolButton : Button
    {
        public event WaitCallback ThreadWork;

        /// <summary>
        /// Click handlers run first, inside the request. ThreadWork, when a handler is attached, is
        /// then queued to the thread pool with a null state argument, so it runs after this call
        /// returns and may outlive the request.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ThreadWork != null) ThreadPool.QueueUserWorkItem(ThreadWork);
        }
    }
}
