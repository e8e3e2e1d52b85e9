using SYLAREL.Data;

namespace SYLAREL.DataAccess
{
	/// <summary>
	/// DalSelectResult の1行を表す基底クラスです。
	/// </summary>
	public abstract class DalSelectResultElement : DataElement
	{
	}
}
