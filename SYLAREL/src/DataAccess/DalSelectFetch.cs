/*
 * Base class for SELECT queries. SelectExecuteLogic first encodes each non-null string property of
 * the parameter object in place with StringUtility.StringEncode. It then calls the subclass's
 * SetSelectCommand to supply the SQL and Parameters, fetches a DalDataContainer through the
 * instance's DataAccessProvider, and returns whatever the subclass's SelectResultProcessing builds
 * from it.
 */
using System;
using System.Data.Common;
using System.Reflection;
using SYLAREL.Core;
using SYLAREL.DataAccess;

namespace SYLAREL.DataAccess
{
	/// <summary>
	/// DalSelectFetch のSELECT処理を定義しています。
	/// フィールドにはSetter/Getterをもつ、プロパティを指定して下さい。
	/// </summary>
	public abstract class DalSelectFetch
	{
//--------------------
//	Constructor
//--------------------
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public DalSelectFetch()
		{
			// Each instance owns its own provider, and the ConnectionString and JoinTransaction
			// members read and write through it.
			this.dap = new DataAccessProvider();
		}

//--------------------
//	Propertys
//--------------------
		/// <summary>
		/// SQLコマンドを取得、設定します。
		/// </summary>
		protected string SelectCommand
		{
			get { return this.selectCommand_; }
			set 
			{
				// The value is stored before the check, so an empty command stays assigned when
				// the exception is thrown, and a null value throws NullReferenceException from
				// Equals.
				this.selectCommand_ = value; 
				if ( this.selectCommand_.Equals(""))
				{
					throw new SylarelException(
						CoreResourceMessageKey.E0013,
						new string[]{ "DalSelectFetch"});
				}
			}
		}
		/// <summary>
		/// 接続文字列を取得、設定します。
		/// </summary>
		protected string ConnectionString
		{
			get{return this.dap.ConnectionString;}
			set
			{
				this.dap.ConnectionString = value; 
				if ( this.dap.ConnectionString.Equals(""))
				{
					throw new SylarelException(
						CoreResourceMessageKey.E0001, new string[0]);
				}
			}
		}

		/// <summary>
		/// SQLコマンドの ? に順に渡す値を取得、設定します。
		/// </summary>
		protected object[] Parameters { get; set; } = new object[0];

		// SQLコマンド
		private string selectCommand_ = "";
		// DataAccessProvider
		private DataAccessProvider dap = null;
//--------------------
//	Methods
//--------------------
		/// <summary>
		/// SELECT処理を実行します。
		/// </summary>
		/// <param name="param">Fetch処理用パラメータ</param>
		/// <returns>DalSelectResult 処理結果</returns>
		public DalSelectResult SelectExecuteLogic( FetchProcessParam param)
		{
			// エンコード処理
			if ( param != null )
			{
				//リフレクション取得
				PropertyInfo[] properties = param.GetType().GetProperties();
				for ( int i = 0;i < properties.Length;i++)
				{
					//文字型のみ処理する
					PropertyInfo property = properties[i];
					// Only properties whose declared type is exactly string are encoded; one
					// without a public setter makes SetValue throw.
					if ( object.Equals(property.PropertyType,typeof(string)))
					{	
						//値を取得する
						object base_value = property.GetValue(param,null);
						// Null strings are left as they are.
						if ( base_value != null )
						{
							//エンコード処理
							string encode_str = 
								StringUtility.StringEncode(base_value.ToString());

							property.SetValue(param,encode_str,null);
						}
					}
				}
			}

			// 抽象メソッド
			this.SetSelectCommand(param);
			// A subclass whose SetSelectCommand never sets SelectCommand is stopped here with
			// E0013 before any query runs.
			if ( this.selectCommand_.Equals(""))
			{
				throw new SylarelException(
					CoreResourceMessageKey.E0013,
					new string[]{ "DalSelectFetch"});
			}
			// 取得する
			DalDataContainer dtc = this.dap.GetDataContainer(this.selectCommand_, this.Parameters);
			// 結果処理 抽象メソッド
			return this.SelectResultProcessing(dtc);
		}
		/// <summary>
		/// トランザクション管理配下に入ります。
		/// </summary>	
		/// <param name="transaction">外部トランザクション</param>
		public void JoinTransaction(SylarelTransaction transaction)
		{
			// The transaction goes to the same provider that SelectExecuteLogic later reads
			// through.
			this.dap.JoinTransaction( transaction);
		}

		/// <summary>
		/// SQLコマンドを設定します。
		/// </summary>
		/// <param name="param">Fetch処理用パラメータ</param>
		protected abstract void SetSelectCommand(
			FetchProcessParam param);

		/// <summary>
		/// 結果処理を処理します。
		/// </summary>
		/// <param name="dataContainer">DalDataContainer</param>
		/// <returns>結果DTO</returns>
		protected abstract DalSelectResult SelectResultProcessing(
			DalDataContainer dataContainer);

	}
}
