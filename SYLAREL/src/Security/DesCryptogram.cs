/*
 * Encrypts and decrypts strings with DES, using a key and IV fixed in the class. Encrypt turns the
 * UTF-8 bytes into ciphertext written as hex. Decrypt parses the hex back into bytes and decrypts
 * them, wrapping any failure in SylarelException E0070. Both directions go through transform,
 * which creates a new provider for each call.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using SYLAREL.Core;

namespace SYLAREL.Security
{
	/// <summary>
	/// DESによる暗号化・復号化（結果は16進の文字列）
	/// </summary>
	public static class DesCryptogram
	{
		/// <summary>
		/// 暗号キー
		/// </summary>
		private static readonly byte[] KEY = Encoding.ASCII.GetBytes( "SyLaReL8" );

		/// <summary>
		/// 初期化ベクトル
		/// </summary>
		private static readonly byte[] IV = Encoding.ASCII.GetBytes( "PrItErEx" );

		/// <summary>
		/// 暗号化する
		/// </summary>
		/// <param name="value">平文</param>
		/// <returns>暗号文（16進）</returns>
		public static string Encrypt( string value )
		{
			byte[] data = transform( Encoding.UTF8.GetBytes( value ), true );
			StringBuilder builder = new StringBuilder();
			foreach ( byte b in data )
			{
				// X2 writes two uppercase hex digits per byte (byte 10 becomes "0A"), so the
				// result is twice as long as the ciphertext.
				builder.Append( b.ToString( "X2" ) );
			}
			return builder.ToString();
		}

		/// <summary>
		/// 復号化する
		/// </summary>
		/// <param name="value">暗号文（16進）</param>
		/// <returns>平文</returns>
		public static string Decrypt( string value )
		{
			try
			{
				// Integer division sets the byte count: a 5-character input yields 2 bytes, and
				// its last character is not read.
				byte[] data = new byte[ value.Length / 2 ];
				for ( int i = 0; i < data.Length; i++ )
				{
					data[ i ] = Convert.ToByte( value.Substring( i * 2, 2 ), 16 );
				}
				return Encoding.UTF8.GetString( transform( data, false ) );
			}
			catch ( Exception ex )
			{
				throw new SylarelException( CoreResourceMessageKey.E0070, ex, "DesCryptogram" );
			}
		}

		/// <summary>
		/// 暗号化・復号化の変換
		/// </summary>
		private static byte[] transform( byte[] data, bool encrypt )
		{
			using ( DESCryptoServiceProvider des = new DESCryptoServiceProvider() )
			using ( ICryptoTransform transform = encrypt ? des.CreateEncryptor( KEY, IV ) : des.CreateDecryptor( KEY, IV ) )
			{
				// One TransformFinalBlock call handles the whole buffer, adding the provider's
				// default PKCS7 padding on encrypt and removing it on decrypt.
				return transform.TransformFinalBlock( data, 0, data.Length );
			}
		}
	}
}
