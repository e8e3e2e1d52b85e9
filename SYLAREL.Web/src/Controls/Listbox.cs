/*
 * Defines list boxes whose items are added by display text and value, with an option to skip an
 * item that is already in the list. The abstract base holds the add logic, and Listbox is the
 * concrete control placed on pages.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// ListBoxベースのクラス
    /// </summary>
    public abstract class SylarelListBoxBase : ListBox
    {
        /// <summary>
        /// 新しいアイテムを追加する。重複は許可しない。
        /// </summary>
        /// <param name="name">名前</param>
        /// <param name="value">値</param>
        public void AddItem(string name, string value)
        {
            // Passing false means an item equal to one already in the list is not added again.
            this.AddItem(name, value, false);
        }

        /// <summary>
        /// 新しいアイテムを追加する。allowRepetitionにfalseを指定した場合、重複は許可しない。
        /// </summary>
        /// <param name="name">名前</param>
        /// <param name="value">値</param>
        /// <param name="allowRepetition">重複を許可するかどうか</param>
        public void AddItem(string name, string value, bool allowRepetition)
        {
            ListItem item = new ListItem();
            item.Text = name;
            item.Value = value;
            if (!allowRepetition)
            {
                // ListItem equality compares both text and value, so an item with the same value
                // but different text is still added.
                if (!this.Items.Contains(item))
                {
                    this.Items.Add(item);
                }
            }
            else
            {
                this.Items.Add(item);
            }
        }
    }

    /// <summary>
    /// リストボックス
    /// </summary>
    [ToolboxData("<{0}:Listbox ID='Listbox' runat=\"server\" />")]
    [SupportsEventValidation]
    public class Listbox : SylarelListBoxBase
    {
    }
}
