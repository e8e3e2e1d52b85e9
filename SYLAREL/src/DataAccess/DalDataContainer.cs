using SYLAREL.Core;
using SYLAREL.Data;

namespace SYLAREL.DataAccess
{
	// ===========================================================
	/// <summary>
	/// DALﾚｲﾔｰで返却されるデータコンテナ
	/// </summary>
	// ===========================================================
	public class DalDataContainer:TableData
	{
		// コンストラクタ =========================================
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public DalDataContainer():base()
		{
		}

	}
}
