using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Settings
{
    public class BasicSettingBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// 会社名（ContentsSetting.xml の CompanyName）
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 管理者のメールアドレス
        /// </summary>
        public string AdminEmail { get; set; }

        /// <summary>
        /// サイトを公開するかどうか
        /// </summary>
        public bool IsSiteOpen { get; set; }

        /// <summary>
        /// ユーザー登録を受け付けるかどうか
        /// </summary>
        public bool AllowRegist { get; set; }

        #endregion
    }
}
