using SYLAREL.DataAccess;

namespace PriteRex.Dal.Message
{
    /// <summary>
    /// 削除するメッセージのパラメータ
    /// </summary>
    public class DeleteMessageDalProcess : FetchProcessParam
    {
        /// <summary>メッセージID</summary>
        public string ID { get; set; }
    }
}
