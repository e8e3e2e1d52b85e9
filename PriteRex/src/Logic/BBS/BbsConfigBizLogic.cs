/*
 * Saves the forum page size and the verify-image flag as named settings through SettingManager.
 */
namespace PriteRex.Logic.BBS
{
    using SYLAREL.BusinessLogic;
    using SYLAREL.Core;

    /// <summary>
    /// フォーラムの設定（ForumPageSize、IsBBsUseVerifyImage）を保存する
    /// </summary>
    public class BbsConfigBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            using (SettingManager sm = new SettingManager())
            {
                // The page size comes from the base OnePageMaxItemsCount, not from a BBS-specific
                // property.
                sm.SetSettingValue("ForumPageSize", param.OnePageMaxItemsCount.ToString());
                // The bool is lowercased, so true is stored as "true" and not as "True".
                sm.SetSettingValue("IsBBsUseVerifyImage", ((BbsConfigBizProcess)param).IsBBsUseVerifyImage.ToString().ToLower());
                // Save is called after both values are set. The using block disposes the manager
                // even if Save throws.
                sm.Save();
            }
            // Result is true whenever no exception was thrown.
            return new BizResult { Result = true };
        }
    }
}
