/*
 * Turns a CycleDatetime into display text by appending, in a fixed order, pieces for its month,
 * day, week and weekday. Each piece is a localized resource string. The month and day numbers are
 * placed before their labels, while the week number is passed into its text. The class keeps no
 * state, and its single static method reads only the given value and the session.
 */
using System.Text;
using SYLAREL.Core;
using System.Globalization;

namespace SYLAREL.Web
{
    /// <summary>
    /// サイクル時間
    /// 月・週・曜日の組合わせて、日付を求まる
    /// 月を指定しない場合、求まる日付が何月にあるか特定できませんが、月・週の組合わせは次の４通りになります。
    ///      ・月・日
    ///      ・月・週
    ///      ・月・週・曜日
    ///      ・週・曜日
    /// 例:
    /// ・10/30、1月毎の10日30
    /// ・３月毎の第５週
    /// ・8月毎の最終週の土曜日
    /// ・第２週土曜
    /// </summary>
    public class CycleDate
    {
       

        /// <summary>
        /// 只今のローカリゼーションで、サイクル時間のフレンドリー名称を取得する
        /// </summary>
        /// <param name="cd">サイクル日時</param>
        /// <returns>フレンドリー名称</returns>
        public static string ToFriendlyString(CycleDatetime cd)
        {
            // Each part adds text only for 0 or a positive value. Negative values add nothing, and
            // WeekDay adds nothing outside 0..7. Example: Month 8 gives "8" followed by the D0002
            // text.
            StringBuilder result = new StringBuilder();
            
            // Month 0 appends only the D0001 text, with no number before it.
            if (cd.Month == 0)
            {                
                // Every lookup uses WebSession.UICulture, so the session culture, not the thread
                // culture, picks the language.
                result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0001, new CultureInfo(WebSession.UICulture)));                
            }
            else
            {
                // A positive month is written as digits followed by its label, e.g. Month 3 gives
                // "3" plus the D0002 text; no upper bound is checked, so 13 prints as well.
                if (cd.Month >= 1)
                {
                    result.Append ( cd.Month.ToString());
                    // Each lookup builds a new CultureInfo from the session's culture name.
                    result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0002, new CultureInfo(WebSession.UICulture)));
                }
            }


            // Day 0 uses D0003, the same key that WeekDay 0 uses below, so both print the same
            // text.
            if (cd.Day == 0)
            { 
                result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0003, new CultureInfo(WebSession.UICulture)));
            }
            else
            {
                if (cd.Day >= 1)
                {
                    // Example: Day 30 gives "30" followed by the D0004 text.
                    result.Append(cd.Day.ToString());
                    result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0004, new CultureInfo(WebSession.UICulture)));
                }
            }
            
            // Week 0 appends D0005 with no number.
            if (cd.Week == 0)
            {                
                result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0005, new CultureInfo(WebSession.UICulture)));
            }
            else
            {
                if (cd.Week >= 1)
                {
                    // The week number is the argument of D0006 ("Week {0}"); Week 0 uses D0005.
                    result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0006, new CultureInfo(WebSession.UICulture), cd.Week.ToString()));
                }
            }

            // Keys run D0008 to D0013 for weekdays 1 to 6, and 7 goes back to D0007; WeekDay 0
            // reuses D0003 as Day 0 does.
            if (cd.WeekDay == 0)
            {
                result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0003, new CultureInfo(WebSession.UICulture)));
            }
            else
            {
                if (cd.WeekDay == 1)
                {
                    result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0008, new CultureInfo(WebSession.UICulture)));                    
                }
                else
                    if (cd.WeekDay == 2)
                    {
                        result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0009, new CultureInfo(WebSession.UICulture)));                        
                    }
                    else
                        if (cd.WeekDay == 3)
                        {
                            result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0010, new CultureInfo(WebSession.UICulture)));                            
                        }
                        else
                            if (cd.WeekDay == 4)
                            {
                                result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0011, new CultureInfo(WebSession.UICulture)));                                
                            }
                            else
                                if (cd.WeekDay == 5)
                                {
                                    result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0012, new CultureInfo(WebSession.UICulture)));                                    
                                    
                                }
                                else
                                    if (cd.WeekDay == 6)
                                    {
                                        result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0013, new CultureInfo(WebSession.UICulture)));
                                    }
                                    else
                                        if (cd.WeekDay == 7)
                                        {
                                            result.Append(WebResouceStringManager.GetValue(WebResourceMessageKey.D0007, new CultureInfo(WebSession.UICulture)));
                                        }                
            }                      

            // Pieces are joined with no separator added here, so any spacing comes from the
            // resource texts. Example: Month 8, Day -1, Week 2 and WeekDay 6 give "8", then the
            // D0002 text, then the D0006 text filled with "2", then the D0013 text. With every
            // field negative the result is empty.
            return result.ToString();
        }
    }
}
