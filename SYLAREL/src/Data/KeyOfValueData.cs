using System.Collections.Generic;

namespace SYLAREL.Data
{
	/// <summary>
	/// キーと値の組を保持するデータ
	/// </summary>
	/// <typeparam name="TKey">キーの型</typeparam>
	/// <typeparam name="TValue">値の型</typeparam>
	public class KeyOfValueData<TKey, TValue> : Dictionary<TKey, TValue>
	{
	}
}
