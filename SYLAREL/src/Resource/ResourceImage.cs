using System.Drawing;

namespace SYLAREL.Resource
{
	/// <summary>
	/// 画像を表示できないときの代わりの画像（無地）
	/// </summary>
	public class ResourceImage
	{
		/// <summary>
		/// ファイルがないときの画像
		/// </summary>
		public static Bitmap NoFile
		{
			get { return blank(); }
		}

		/// <summary>
		/// 対応していない形式のときの画像
		/// </summary>
		public static Bitmap NotSupport
		{
			get { return blank(); }
		}

		/// <summary>
		/// 無地の画像を作る
		/// </summary>
		private static Bitmap blank()
		{
			Bitmap bitmap = new Bitmap( 100, 100 );
			using ( Graphics graphics = Graphics.FromImage( bitmap ) )
			{
				graphics.Clear( Color.White );
			}
			return bitmap;
		}
	}
}
