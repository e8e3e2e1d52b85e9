namespace PriteRex.Logic.ReservationItem
{
    using System.Data;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// DisplayReservationBizLogic の結果：アイテムの設定と、選べる日付・時刻の表
    /// </summary>
    public class DisplayReservationBizResult : BizResult
    {
        public string ItemName { get; set; }
        public string ItemDetails { get; set; }
        public int Unit { get; set; }
        public int SimultaneousNumber { get; set; }
        public int DatetimeLength { get; set; }
        public string HolidayList { get; set; }

        /// <summary>日付（列 Date, DateValue）</summary>
        public DataTable DateList { get; set; }

        /// <summary>開始（列 Start, StartValue；時刻単位では日付の DateValue を Date 列に持つ）</summary>
        public DataTable BeginTimeList { get; set; }

        /// <summary>終了日（期間単位のみ：列 End, EndValue）</summary>
        public DataTable EndTimeList { get; set; }
    }
}
