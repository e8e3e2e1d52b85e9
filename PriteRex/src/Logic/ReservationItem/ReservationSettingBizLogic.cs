/*
 * Stores the verify-image flag for reservations through SettingManager.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.Core;

namespace PriteRex.Logic.ReservationItem
{
    /// <summary>
    /// 予約の設定（IsReservationUseVerifyImage）を保存する
    /// </summary>
    public class ReservationSettingBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            SettingManager sm = new SettingManager();
            // bool.ToString gives "True" or "False", so any reader of this setting must parse that
            // text. Save is called straight after the value is set.
            sm.SetSettingValue("IsReservationUseVerifyImage", ((ReservationSettingBizProcess)param).IsReservationUseVerifyImage.ToString());
            sm.Save();
            return new BizResult { Result = true };
        }
    }
}
