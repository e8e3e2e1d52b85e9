/*
 * A checkbox whose UserData property carries an arbitrary object across postbacks in ViewState;
 * CheckBox is the toolbox-facing subclass and adds only designer attributes.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Controls
{
    public abstract class SylarelCheckBoxBase : System.Web.UI.WebControls.CheckBox, IWebControl, SYLAREL.UI.ISylarelControl
    {
        public SylarelCheckBoxBase()
        {
        }

        #region ユーザー自定義データ（UserData）

        /// <summary>
        /// The ViewState key is built from the control's ID: ID "chkAgree" gives
        /// "chkAgreeUserDatas".
        /// </summary>
        private const string UserDatasViewName = "{0}UserDatas";
        private Object userData_ = null;

        /// <summary>
        /// データ格納用のControlStateプロパティ
        /// </summary>
        [Browsable(false)]
        [Description("ユーザー自定義データ")]
        [Category("Sylarel")]
        public Object UserData
        {
            get
            {
                // Before any value reaches ViewState the field is returned, which is null unless
                // set on this instance.
                object o = ViewState[string.Format(UserDatasViewName, ID)];
                return o == null ? userData_ : o;
            }
            set
            {
                userData_ = value;
                // Stored in ViewState, so the object must be a type ViewState can serialize to
                // survive a postback.
                ViewState[string.Format(UserDatasViewName, ID)] = userData_;
            }
        }
        #endregion
    }

    /// <summary>
    /// チェックボックス
    /// </summary>
    [DefaultProperty("Checked")]
    [ValidationProperty("Text")]
    [ControlValueProperty("Text")]
    [SupportsEventValidation]
    [ToolboxData("<{0}:CheckBox ID='CheckBox' Text='CheckBox' runat=\"server\" />")]
    public class CheckBox : SylarelCheckBoxBase
    {
    }
}
