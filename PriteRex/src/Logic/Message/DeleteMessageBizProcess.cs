using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Message
{
    /// <summary>
    /// DeleteMessageBizLogic のパラメータ
    /// </summary>
    public class DeleteMessageBizProcess : BizProcessParm
    {
        /// <summary>メッセージID</summary>
        public string ID { get; set; }
    }
}
