/*
 * Base for user controls that carries two string settings, TransferPage and AppendPageReferValue.
 * Each is kept in view state under a key prefixed with the control's ID, and a public field serves
 * as fallback while view state has no entry.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.UI;
namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// 独自定義のユーザーコントロールを実装するのためのBaseClass
    /// </summary>
    public abstract class SylarelUserControlBase : System.Web.UI.UserControl, IWebControl, SYLAREL.UI.ISylarelControl
    {

        #region Public Member Variables
        /// <summary>
        /// Read only when view state has no entry; assigning these fields directly never reaches
        /// view state, and a value set through the property takes precedence.
        /// </summary>
        public string transferPage_ = String.Empty;
        public string appendPageReferValue_ = String.Empty;

        /// <summary>
        /// Formatted with ID, so ID "Nav1" gives "Nav1TransferPage"; a null ID gives plain
        /// "TransferPage", and changing ID later points the getter at a different key.
        /// </summary>
        private const string TransferPageViewName = "{0}TransferPage";

        private const string AppendPageReferValueViewName = "{0}AppendPageReferValue";


        [Browsable(true)]
        [DefaultValue("")]
        [Description("遷移先のページのURL")]
        [Category("Sylarel")]
        public string TransferPage
        {
            // Returns the view-state value when present, otherwise the field, which is an empty
            // string unless assigned.
            get
            {
                var resources = ViewState[String.Format(TransferPageViewName, ID)];
                return (resources == null) ? transferPage_ : Convert.ToString(resources);
            }
            set
            {
                transferPage_ = value;
                ViewState[String.Format(TransferPageViewName, ID)] = transferPage_;
            }
        }

        [Description("ユーザーコントロール所属されているページから見るURL")]
        [Category("Sylarel")]
        [Browsable(true)]
        [DefaultValue("")]
        public string AppendPageReferValue
        {
            get
            {
                // Same lookup as TransferPage, under the "{ID}AppendPageReferValue" key.
                var resources = ViewState[String.Format(AppendPageReferValueViewName, ID)];
                return (resources == null) ? appendPageReferValue_ : Convert.ToString(resources);
            }
            set
            {
                appendPageReferValue_ = value;
                ViewState[String.Format(AppendPageReferValueViewName, ID)] = appendPageReferValue_;
            }
        }

        #endregion

        public SylarelUserControlBase()
        { }
    }
}
