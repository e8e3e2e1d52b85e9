/*
 * A row of untyped cell values, held as a plain List<object> with nothing added.
 */
using System.Collections.Generic;

namespace SYLAREL.Data
{
    /// <summary>
    /// データ行のクラスです
    /// </summary>
    public class Row : List<object>
    {
        public Row() { }
    }
}
