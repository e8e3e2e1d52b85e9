/*
 * Stores the number of news items per page under the setting key NewsCountInPage and reports
 * success.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.Core;

namespace PriteRex.Logic.NewsLetter.News
{
    public class NewsSettingBizLogic : BizLogic
    {
        #region 构造函数
        public NewsSettingBizLogic()
        { }
        #endregion
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            SettingManager sm = new SettingManager();
            // The int is stored as its string form.
            sm.SetSettingValue("NewsCountInPage", ((NewsSettingBizProcess)param).NewsCountInPage.ToString());
            // Save must follow the set call, or the new value is not persisted.
            sm.Save();

            //构造返回结果
            BizResult result = new BizResult();
            result.Result = true;
            return result;
        }
        #endregion
    }
}
