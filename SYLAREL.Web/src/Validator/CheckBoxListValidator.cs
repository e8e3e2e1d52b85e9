/*
 * Validator that passes only when its target CheckBoxList has at least one checked item. OnLoad
 * turns on client validation through the ValidateCheckBoxList function, and OnPreRender registers
 * the embedded script for the page. On the server, ControlPropertiesValid requires the target to
 * be a CheckBoxList and EvaluateIsValid walks its items.
 */
using System;
using System.Web.UI.WebControls;
using SYLAREL.Core;

namespace SYLAREL.Web.Validator
{
    public class CheckBoxListValidator : CustomValidatorBase
    {
        #region Embedded Resource Names
        private const string EmbeddedJSResourceName = "SYLAREL.Web.Embedded.CheckBoxListValidator.js";
        #endregion

        /// <summary>
        /// CustomValidatorを初期化する。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The base runs first, and the settings below are applied after it on every load.
            base.OnLoad(e);

            // クライアント側スクリプトを使用できるにします。
            EnableClientScript = true;

            // バリーデーションに失敗した場合のエラーコントロールの表示方法を決定します。
            Display = ValidatorDisplay.Dynamic;

            // クライアント側バリーデーションのメッソドを設定します。
            ClientValidationFunction = "ValidateCheckBoxList";
        }

         /// <summary>
        /// チェインボックスリストかどうかを判断する
        /// </summary>
        /// <returns>判定結果</returns>
        protected override bool ControlPropertiesValid()
        {
            // FindControl searches the validator's naming container, so the list has to share that
            // container.
            var ctrl = FindControl(ControlToValidate);
            
            if (ctrl != null)
            {// ValidateするコントロールIDのコントロールがチエンボックスリストの場合true

                // True only when a control is found and it is a CheckBoxList; any other control
                // type gives false.
                return !((ctrl as CheckBoxList) == null);

            }
            else //ValidateするコントロールIDのコントロールが空白の場合　false
                return false;
        } 

        /// <summary>
        ///ValidationControlツルコントロールが正常かどうかを判定する
        /// </summary>
        /// <returns>検証結果</returns>
        protected override bool EvaluateIsValid()
        {
            return EvaluateIsChecked();
        }

        /// <summary> 
        /// チェインボックスリストのチェック判断する
        /// </summary> 
        /// <returns>判断結果</returns> 
        private bool EvaluateIsChecked()
        {
            // A direct cast that throws InvalidCastException when the target is not a
            // CheckBoxList.
            var chk = (CheckBoxList)FindControl(ControlToValidate);

            // Returns at the first checked item; a list with no items, or none checked, gives
            // false.
            foreach (ListItem item in chk.Items)
            {
                if (item.Selected == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// エラーメッセージを取得する
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0025);
        }

        /// <summary>
        /// JavaScript リソースを登録する。
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // 外部JSファイルのリソースがページに登録されてなかった場合の処理
            Page.ClientScript.RegisterClientScriptResource(GetType(), EmbeddedJSResourceName);
        }
    }
}
