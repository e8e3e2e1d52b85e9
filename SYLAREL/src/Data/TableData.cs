/*
 * Holds tabular data as a Rows collection that is created in the constructor and exposed read-only
 * through the Rows property.
 */
namespace SYLAREL.Data
{
	/// <summary>
	/// データ格納用クラス
	/// </summary>
	public class TableData
	{
		// プロパティ =============================================
		public Rows Rows
		{
			get{
				return this.rows_;
			}
		}

		// メンバ =================================================
		private Rows rows_		= null;
		// コンストラクタ =========================================
		public TableData():
			base()
		{
			this.rows_			= new Rows();
		}

	}
}
