/*
 * A typed list of DalSelectResultElement items, with no behaviour of its own.
 */
using System.Collections.Generic;

namespace SYLAREL.DataAccess
{
    public class DalSelectResult: List<DalSelectResultElement>
    {
        public DalSelectResult():base()
        {
        }
    }
}
