using System;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Validator
{
    /// <summary>
    /// RangeValidatorのベースクラス
    /// </summary>
    public abstract class RangeValidatorBase : RangeValidator
    {
        /// <summary>
        /// 異常メッセージを取得する
        /// </summary>
        /// <returns></returns>
        public abstract string SetErrorMessage();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RangeValidatorBase()
        {
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            this.Display = ValidatorDisplay.Dynamic;
            // Text is replaced on every load; subclasses must set Type or bounds before calling
            // base.OnLoad so the message uses them.
            this.Text = SetErrorMessage();
            base.OnLoad(e);
        }
    }
}
