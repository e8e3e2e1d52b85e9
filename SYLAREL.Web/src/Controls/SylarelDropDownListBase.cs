/*
 * Extends the standard drop-down list with a string dictionary of user data and a caption item,
 * both kept in view state under keys that embed the control ID. It also adds a helper for adding
 * items by text and value.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// SylarelDropDownListコントロール
    /// </summary>
    public abstract class SylarelDropDownListBase : System.Web.UI.WebControls.DropDownList, IWebControl, ISylarelControl
    {
        private Dictionary<string, string> userDatas_ = new Dictionary<string, string>();
        private string viewText_=string.Empty;

        #region 属性
        [Description("ユーザーデータ配列")]
        [Browsable(false)]
        /// <summary>
        /// ユーザーデータ配列プロパティ
        /// </summary>
        public Dictionary<string, string> UserDatas
        {
            get
            {
                // Until the setter runs, the getter returns the in-memory field, so entries added
                // to that default dictionary are not stored in view state; assign the dictionary
                // to persist it.
                var value = this.ViewState[string.Format(UserDatasViewName, this.ID)] as Dictionary<string, string>;
                return value == null ? userDatas_ : value;
            }
            set
            {
                userDatas_ = value;
                this.ViewState[string.Format(UserDatasViewName, this.ID)] = userDatas_;
            }
        }

        private const string VIEW_TEXT = "Please Select";

        private const string ViewTextViewName = "{0}ViewText";
        private const string UserDatasViewName = "{0}UserDatas";

        [Description("表示する最初のアイテムを取得・設定する")]
        [Browsable(true)]
        public string ViewText
        {
            get
            {
                var value = this.ViewState[string.Format(ViewTextViewName, this.ID)];
                return value == null ? viewText_ : Convert.ToString(value);
            }
            set
            {
                viewText_ = value;
                this.ViewState[string.Format(ViewTextViewName, this.ID)] = viewText_;
                // Each assignment also appends a caption item with value -1 at the end of Items,
                // so the caption comes first only when it is set before any other items are added.
                var item = new ListItem();
                item.Text = value;
                item.Value = "-1";
                Items.Add(item);
            }
        }

        #endregion

        #region イベント
        /// <summary>
        /// レンダリング
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }
        #endregion

        #region　方法
        public override string SelectedValue
        {
            get
            {
                return base.SelectedValue;
            }
            set
            {
                base.SelectedValue = value;
            }
        }

        /// <summary>
        /// Appends an item with the given display text and value, leaving existing items and the
        /// selection as they are.
        /// </summary>
        public void AddItem(string name, string value)
        {
            var listItem = new ListItem();
            listItem.Text = name;
            listItem.Value = value;
            this.Items.Add(listItem);
        }
        #endregion
    }
}
