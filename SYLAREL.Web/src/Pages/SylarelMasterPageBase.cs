/*
 * Base master page whose UserData value is kept in view state, keyed by the master page ID, so it
 * survives postbacks.
 */
using System.ComponentModel;
using System.Web.UI;

namespace SYLAREL.Web.Pages
{
    /// <summary>
    /// SylarelMasterPageBase
    /// </summary>
    public abstract class SylarelMasterPageBase : MasterPage
    {
        /// <summary>
        /// Filled with the control ID, so two master pages with different IDs keep separate
        /// entries.
        /// </summary>
        private const string UserDatasViewName = "{0}UserDatas";

        private object userData_ = null;

        /// <summary>
        /// ユーザデータ
        /// </summary>
        [Browsable(false), Category("Sylarel"), Description("ユーザー自定義データ")]
        public object UserData
        {
            get
            {
                object val = ViewState[string.Format(UserDatasViewName, ID)];
                // Before view state holds a value, the value cached in the field is returned
                // instead.
                return val == null ? userData_ : val;
            }
            set
            {
                userData_ = value;
                ViewState[string.Format(UserDatasViewName, ID)] = userData_;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SylarelMasterPageBase()
        {
        }

    }
}
