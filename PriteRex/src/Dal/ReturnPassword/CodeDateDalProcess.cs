/*
 * Carries one string Code as a FetchProcessParam; the setter stores it unchecked.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReturnPassword
{
    public class CodeDateDalProcess : FetchProcessParam
    {
        private string _Code;


        public string Code
        {
            set { _Code = value; }
            get { return _Code; }
        }
    }
}
