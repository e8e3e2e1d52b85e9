/*
 * Lists the layouts a menu table can use. RowDisplay is fixed at 1 and each later member takes the
 * next integer, so ColumnDisplay is 2, Vertical is 3 and Turn is 15.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SYLAREL.Core;
namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// Because most values are implicit, inserting or reordering a member shifts every later
    /// number, which changes the meaning of any value stored or compared as an integer.
    /// </summary>
    public enum MenuTableDisplayType
    {
        /// <summary>
        /// Zero is not a member, so a default-initialized value matches no layout.
        /// </summary>
        RowDisplay = 1,
        ColumnDisplay,
        // 以下の表示方式は、ページがTurnBackNumberを設定するので、いずれも項目を追加順に
        // TurnBackNumber個ずつ一行に並べる（見出しを追加すれば、それが一行目になる）。
        /// <summary>縦に並べる一覧（管理画面の掲示板・タグ・予約項目・サイドエリア、アンケートのフォーム）</summary>
        Vertical,
        /// <summary>縦に行を重ねる（ページフッターのカルチャのリンク、アンケートの回答を一行に一つ）</summary>
        VerticalRow,
        /// <summary>カルチャのリンクを横に並べる（商品情報）</summary>
        Horizontal,
        /// <summary>N個ずつ並べる（ページ情報のカルチャのリンク、アンケートの分析を一行に一つ）</summary>
        Ndisplay,
        /// <summary>業務データの一覧（アンケートの質問、会員ページのカルチャ）</summary>
        BusinessList,
        /// <summary>見出し行の下に、名前と編集・削除ボタンを並べる（グループ管理）</summary>
        BottomCaption,
        /// <summary>ページの分類一覧（上の追加ボタンなし）</summary>
        CategoryWithoutTopAddButton,
        /// <summary>管理画面のコンテンツ一覧（イメージギャラリー）</summary>
        CustomContentListForAdmin,
        /// <summary>上から商品をタイルのように並べる（商品一覧）</summary>
        FromTopChip,
        /// <summary>ボタンの列も含めた一覧（アンケート管理）</summary>
        IgoneButton,
        /// <summary>行の中に入力とボタンを並べる（アンケートの選択肢）</summary>
        Inline,
        /// <summary>一行に一つ、左寄せの文章を並べる（掲示板のスレッド）</summary>
        TextLeft,
        /// <summary>名前と削除ボタンで折り返す（カルチャ管理）</summary>
        Turn
    }
}
