/*
 * Wraps one DropDownList in a user control, so pages can list culture codes with readable names
 * and read back the chosen code. The inner list is created and added to Controls in the
 * constructor, so every property works right after construction.
 */
using System.Collections.Generic;
using SYLAREL.Web.Controls;

namespace PriteRex.Controls
{
    /// <summary>
    /// カルチャーを選ぶドロップダウン（項目はカルチャーのコード、表示はその言語での名前）
    /// </summary>
    public class SelectCulture : UserControl
    {
        #region フィールド
        /// <summary>
        /// カルチャーの一覧
        /// </summary>
        private readonly DropDownList dropDownListCulture_ = new DropDownList();
        #endregion

        #region コンストラクタ
        public SelectCulture()
        {
            // The fixed ID keeps the inner control's naming stable across postbacks.
            dropDownListCulture_.ID = "DropDownListCulture";
            Controls.Add(dropDownListCulture_);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// カルチャーのコードの一覧で項目を作り直す
        /// </summary>
        public List<string> ArrayListDataSource
        {
            set
            {
                // Setting the source replaces all items, including any added earlier through
                // AddItem, so AddItem calls have to come afterwards. Duplicate codes in the list
                // give duplicate items.
                dropDownListCulture_.Items.Clear();
                foreach (string culture in value)
                {
                    dropDownListCulture_.AddItem(SupportCulture.ConvertCodeToText(culture), culture);
                }
            }
        }

        /// <summary>
        /// 選ばれたカルチャーのコード
        /// </summary>
        public string SelectedValue
        {
            get { return dropDownListCulture_.SelectedValue; }
            set { dropDownListCulture_.SelectedValue = value; }
        }

        /// <summary>
        /// 最初に表示する項目（値は -1）
        /// </summary>
        public string ViewText
        {
            get { return dropDownListCulture_.ViewText; }
            set { dropDownListCulture_.ViewText = value; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 項目を加える
        /// </summary>
        public void AddItem(string name, string value)
        {
            // Appends to the current items without clearing them.
            dropDownListCulture_.AddItem(name, value);
        }
        #endregion
    }
}
