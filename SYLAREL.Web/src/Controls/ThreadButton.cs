/*
 * Button that runs its ThreadWork handlers on a separate thread and shows that thread's progress
 * in its own caption. A click starts a new thread when none is alive and aborts the current one
 * otherwise. The thread is kept in application state under one constant key, so every ThreadButton
 * in the application, across all sessions, sees and controls the same thread. Rendering registers
 * a script that reloads the page every UpdateTimer seconds, and each render adds "(Running)" or
 * "(Finished)" to the caption captured in OnInit.
 */
namespace SYLAREL.Web.Controls
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    [DefaultEvent("ThreadWork"), ToolboxData("<{0}:ThreadButton ID='ThreadButton' Text='ThreadButton' runat=\"server\" />"), DefaultProperty("Text")]
    public class ThreadButton : Button
    {
        private const string UpdateTimerViewName = "{0}UpdateTimer";
        private const string OriginalTextViewName = "{0}OriginalText";
        /// <summary>
        /// Application-state key for the shared thread; being a constant, it is the same for every
        /// instance and page.
        /// </summary>
        private const string ThreadID = "ca2caf0c1b034972abc6eb9b9bef1347";
        private Thread thread_ = null;
        private string originalText_ = string.Empty;
        private int updateTimer_ = 10;
        private ThreadMothedHandle threadWork_;

        public event ThreadMothedHandle ThreadWork
        {
            // Lock-free add: if another thread replaced the field between the read and the swap,
            // CompareExchange returns that newer delegate and the loop combines again with it.
            add
            {
                ThreadMothedHandle handle;
                ThreadMothedHandle comparand = this.threadWork_;
                do
                {
                    handle = comparand;
                    ThreadMothedHandle combined = (ThreadMothedHandle) Delegate.Combine(handle, value);
                    comparand = Interlocked.CompareExchange<ThreadMothedHandle>(ref this.threadWork_, combined, handle);
                }
                while (comparand != handle);
            }
            remove
            {
                ThreadMothedHandle handle;
                ThreadMothedHandle comparand = this.threadWork_;
                do
                {
                    handle = comparand;
                    ThreadMothedHandle remaining = (ThreadMothedHandle) Delegate.Remove(handle, value);
                    comparand = Interlocked.CompareExchange<ThreadMothedHandle>(ref this.threadWork_, remaining, handle);
                }
                while (comparand != handle);
            }
        }

        /// <summary>
        /// Seconds between automatic reloads; Render multiplies it by 1000, so the default 10 gives
        /// a 10000 ms interval.
        /// </summary>
        [Browsable(true)]
        public int UpdateTimer
        {
            get
            {
                // Keyed by the control ID, so two buttons on one page keep separate values; when
                // unset it falls back to the field.
                object value = base.ViewState[string.Format(UpdateTimerViewName, this.ID)];
                if (value == null)
                {
                    return this.updateTimer_;
                }
                return Convert.ToInt32(value);
            }
            set
            {
                this.updateTimer_ = value;
                base.ViewState[string.Format(UpdateTimerViewName, this.ID)] = this.updateTimer_;
            }
        }

        [Browsable(false)]
        public string OriginalText
        {
            get
            {
                object value = base.ViewState[string.Format(OriginalTextViewName, this.ID)];
                if (value == null)
                {
                    return this.originalText_;
                }
                return Convert.ToString(value);
            }
            set
            {
                this.originalText_ = value;
                base.ViewState[string.Format(OriginalTextViewName, this.ID)] = this.originalText_;
            }
        }

        protected Thread Thread
        {
            get
            {
                return (Thread) HttpContext.Current.Application[ThreadID];
            }
            set
            {
                HttpContext.Current.Application[ThreadID] = value;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // Captures the markup caption before any suffix is added, so renders append the status
            // to the bare text instead of stacking suffixes.
            this.OriginalText = this.Text;
            base.OnInit(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string str = "(function(){";
            str = str + "   var t = setInterval(function(){";
            str = ((str + "   location.href = location.href;") + "   }, ") + this.UpdateTimer + " * 1000);";
            str = str + "})();";
            // The type and key are fixed, so with several buttons on a page only the first to
            // render registers the script, and its UpdateTimer sets the reload rate.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "autoupdate", str, true);
            // In the designer, or when no thread has been stored yet, the caption is left
            // unchanged.
            if (!this.DesignMode && (this.Thread != null))
            {
                if (this.Thread.ThreadState == ThreadState.Stopped)
                {
                    this.Text = this.OriginalText + "(Finished)";
                }
                else if (this.Thread.IsAlive || (this.Thread.ThreadState == ThreadState.Running))
                {
                    this.Text = this.OriginalText + "(Running)";
                }
                else
                {
                    // Any other state, such as a thread that has not started, shows the plain
                    // caption.
                    this.Text = this.OriginalText;
                }
            }
            base.Render(writer);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Without a ThreadWork handler there is no work to start or stop.
            if (this.threadWork_ == null) return;
            // New work starts when no thread is stored, the stored one is not alive, or it has
            // stopped; with no thread the left side is already true, so ThreadState is never read
            // on null.
            if (!((this.Thread != null) && this.Thread.IsAlive) || (this.Thread.ThreadState == ThreadState.Stopped))
            {
                // The ThreadWork handlers run on the new thread, outside the request.
                ThreadStart start = new ThreadStart(this.threadWork_.Invoke);
                this.thread_ = new Thread(start) {
                    Name = "threadButton"
                };
                // Stored in application state before starting, so requests rendering any
                // ThreadButton see the new thread.
                this.Thread = this.thread_;
                this.Thread.Start();
                this.Text = this.OriginalText + "(Running)";
            }
            else
            {
                // A click while the thread is alive and not stopped aborts it instead of starting
                // a second one.
                this.Thread.Abort();
            }
        }

        public delegate void ThreadMothedHandle();
    }
}
