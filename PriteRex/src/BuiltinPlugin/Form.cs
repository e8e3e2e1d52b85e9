using PriteRex.Plugin;

namespace PriteRex.BuiltinPlugin
{
    /// <summary>
    /// 制作フォーム（++Form(id)++、アンケートと同じフォームを表示する）
    /// </summary>
    class Form : Questionnaire, IContentInlinePlugin
    {
        #region IContentInlinePlugin メンバ

        public new string RegionString
        {
            // Matches text like "Form(12)"; the digits are the questionnaire ID.
            get { return @"(^(Form\()([0-9]{1,})(\))$)"; }
        }

        #endregion
    }
}
