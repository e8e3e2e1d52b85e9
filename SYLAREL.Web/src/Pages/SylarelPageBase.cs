/*
 * Base page that ties view state to the session and, just before rendering, copies each
 * validator's Text into its ErrorMessage across the whole control tree.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Pages
{
    /// <summary>
    /// Zxrページで使われる基類
    /// </summary>
    public abstract class SylarelPageBase : System.Web.UI.Page
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            // With ViewStateUserKey set to the session ID, view state posted from another session
            // fails validation; this is skipped in the designer, where there is no session.
            if(!DesignMode) this.ViewStateUserKey = Session.SessionID;
            base.OnInit(e);
        }

        /// <summary>
        /// レンダリング
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
        {
            // Runs before the base PreRender, so validators already carry their ErrorMessage when
            // later rendering steps use it; the walk stops at a validator and does not visit its
            // children.
            ValidatorErrorMessage(this);
            base.OnPreRender(e);
        }

        /// <summary>
        /// エラーメッセージを設定
        /// </summary>
        /// <param name="control">コントロール</param>
        void ValidatorErrorMessage(Control control)
        {
            //コントロールがバリデーターなら、
            if (control is BaseValidator)
            {
                ((BaseValidator)control).ErrorMessage = ((BaseValidator)control).Text;
            }
            else
            {
                //子コントロールを判断する
                foreach (Control c in control.Controls)
                {
                    //デザインタイムでも動くように、再帰関数の中に入ってます。
                    ValidatorErrorMessage(c);
                }
            }
        }
    }
}
