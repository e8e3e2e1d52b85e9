namespace PriteRex.Logic.Message
{
    using SYLAREL.BusinessLogic;
 
    #region

    #endregion

    /// <summary>
    /// DisplayMessageBizLogic用のプロセスパラメータ
    /// </summary>
    public class DisplayMessageBizProcess : BizProcessParm
    {
    }
}
