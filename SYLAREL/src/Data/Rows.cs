/*
 * Gives a List of Row objects its own type name and adds no members.
 */
namespace SYLAREL.Data
{
using System.Collections.Generic;

    /// <summary>
    /// Rowクラスのリスト
    /// </summary>
    public class Rows : List<Row>
    {
        #region コンストラクタ
        public Rows() 
        {

        }

        #endregion
    }
}
