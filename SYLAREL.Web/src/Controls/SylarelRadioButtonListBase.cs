/*
 * Base radio button list that always lays out its items horizontally, and adds a single call for
 * adding a choice together with its initial checked state.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// SylarelRadioButtonListコントロール
    /// </summary>
    public abstract class SylarelRadioButtonListBase : System.Web.UI.WebControls.RadioButtonList, IWebControl, ISylarelControl
    {
        /// <summary>
        /// レンダリング
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            // Set at render time, so any RepeatDirection given in markup or in code is overridden.
            this.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
            base.Render(writer);            
        }

        /// <summary>
        /// ListItemを追加する
        /// </summary>
        /// <param name="text">選択肢テキスト</param>
        /// <param name="value">値</param>
        /// <param name="isSelected">ダフォルトにチェックが入るかどうか</param>
        public void AddListItem(string text, string value, bool isSelected)
        {
            var listItem = new ListItem();
            listItem.Selected = isSelected;
            listItem.Text = text;
            listItem.Value = value;
            this.Items.Add(listItem);
        }
    }
}
