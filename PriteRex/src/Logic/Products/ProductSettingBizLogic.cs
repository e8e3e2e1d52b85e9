/*
 * Writes four product settings taken from a ProductSettingBizProcess into a new SettingManager,
 * then saves them and reports success.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.Core;

namespace PriteRex.Logic.Products
{
    public class ProductSettingBizLogic : BizLogic
    {
        public ProductSettingBizLogic()
        {
        }

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            SettingManager manager = new SettingManager();
            // Each line casts the param again, so anything other than a ProductSettingBizProcess
            // throws InvalidCastException before any value is set.
            manager.SetSettingValue("IsShoppingMode", ((ProductSettingBizProcess)param).IsShoppingMode.ToString());
            manager.SetSettingValue("EnableProductInfo",((ProductSettingBizProcess)param).EnableProductInfo.ToString());
            manager.SetSettingValue("ProductColumnCount", ((ProductSettingBizProcess)param).ProductColumnCount);
            manager.SetSettingValue("ProductCountInPage", ((ProductSettingBizProcess)param).ProductCountInPage);
            // Save runs once, after all four values are set; the result is true whenever no
            // exception escapes.
            manager.Save();
            return new BizResult() { Result = true };
        }
    }
}
