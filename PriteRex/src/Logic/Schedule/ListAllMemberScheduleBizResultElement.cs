namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 全員のスケジュール一覧の1行
    /// </summary>
    public class ListAllMemberScheduleBizResultElement : ListScheduleBizResultElement
    {

    }
}
