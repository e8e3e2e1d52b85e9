namespace SYLAREL.Core
{
	/// <summary>
	/// Core のリソースメッセージキーを表します。
	/// </summary>
	enum CoreResourceMessageKey
	{
     // ****************************************
		// デバック出力メッセージ
     // ****************************************
		/// <summary>システムログをログファイルに出力します。</summary>
		D0001 = 0,

		/// <summary>[{0}] システムログをログファイルに出力します。</summary>
		D0002 = 1,

		/// <summary>[{0}] でエラーが発生しました。</summary>
		D0003 = 2,

		/// <summary>[{0}] {1}</summary>
		D0004 = 3,

		/// <summary>[{0}] 開始</summary>
		D0005 = 4,

		/// <summary>[{0}] 終了</summary>
		D0006 = 5,

		/// <summary>[{0}] 終了 [{2}] [{1}]ms</summary>
		D0007 = 6,

     // ****************************************
		// エラーメッセージ
     // ****************************************
		/// <summary>リソースメッセージファイルがありません。</summary>
		E0001 = 7,

		/// <summary>[{0}] リソースメッセージファイルがありません。</summary>
		E0002 = 8,

		/// <summary>[{0}] リソースメッセージがありません。</summary>
		E0003 = 9,

		/// <summary>[{0}] で入出力例外が発生しました。</summary>
		E0004 = 10,

		/// <summary>[{0}] でフォーマット不正が発生しました。</summary>
		E0005 = 11,

		/// <summary>[{0}] でHTTP通信エラーが発生しました。</summary>
		E0006 = 12,

		/// <summary>[{0}] でセキュリティ違反が発生しました。</summary>
		E0007 = 13,
     
		/// <summary>[{0}] でデータベースアクセス例外が発生しました。</summary>
		E0008 = 14,
     
		/// <summary>[{0}] でArgumentException例外が発生しました。</summary>
		E0009 = 15,
     
		/// <summary>[{0}] でOutOfMemoryException例外が発生しました。</summary>
		E0010 = 16,
     
		/// <summary>[{0}] で実行時例外が発生しました。</summary>
		E0011 = 17,
     
		/// <summary>[{0}] で未定義例外が発生しました。</summary>
		E0012 = 18,
     
		/// <summary>[{0}] リポジトリにアクセスできませんでした。</summary>
		E0013 = 19,
     
		/// <summary>[{0}] でserializableClass属性が指定されていません。</summary>
		E0014 = 20,
     
		/// <summary>[{0}] で選択可能領域が設定されていません。</summary>
		E0015 = 21,
     
		/// <summary>[{0}] の引数にnullが指定されました。</summary>
		E0018 = 22,
     
		/// <summary>[{0}] にSQL文が指定されていません。</summary>
		E0019 = 23,
     
		/// <summary>[{0}] に FactoryKeyが指定されていません。</summary>
		E0020 = 24,
     
		/// <summary>[{0}] に トランザクションIDが指定されていません。</summary>
		E0021 = 25,
     
		/// <summary>[{0}] のBitMapにアルゴリズムが指定されていません。</summary>
		E0025 = 26,
     
		/// <summary>[{0}] の拡張子がありません。</summary>
		E0028 = 27,
     
		/// <summary>[{0}] でFileMakeが必要な処理です。</summary>
		E0031 = 28,
     
		/// <summary>[{0}] に UserIdが指定されていません。</summary>
		E0034 = 29,
     
		/// <summary>[{0}] で処理部品の登録に失敗しました。</summary>
		E0035 = 30,
     
		/// <summary>[{0}] に BusinessDateが指定されていません。</summary>
		E0040 = 31,
     
		/// <summary>[{0}] でタグマッチチェック不整合が検出されました。</summary>
		E0042 = 32,
     
		/// <summary>[{0}] が存在しません。</summary>
		E0043 = 33,
     
		/// <summary>[{0}] が複数存在します。</summary>
		E0044 = 34,
     
		/// <summary>[{0}] から[{1}]へのアップデートに失敗しました。</summary>
		E0045 = 35,
     
		/// <summary>[{0}] のデータが削除されました。</summary>
		E0046 = 36,
     
		/// <summary>[{0}] のデータがロックしています。</summary>
		E0047 = 37,
     
		/// <summary>[{0}] のデータがすでに更新されています。</summary>
		E0048 = 38,
     
		/// <summary>[{0}] のデータが存在しません。</summary>
		E0049 = 39,
     
		/// <summary>[{0}] のnull値設定不許可項目にnull値が設定されています。</summary>
		E0055 = 40,
     
		/// <summary>[{0}] にnull値が設定されています。</summary>
		E0057 = 41,
     
		/// <summary>[{0}] はIO制御サイズと異なるデータです。</summary>
		E0058 = 42,
     
		/// <summary>[{0}] で不整合が検出されました。</summary>
		E0059 = 43,
     
		/// <summary>[{0}] にプロパティファイルが読み込めませんでした。</summary>
		E0062 = 44,
     
		/// <summary>[{0}] に [{1}] プロパティがありません。</summary>
		E0063 = 45,
     
		/// <summary>[{0}] に [{1}] プロパティがnullです。</summary>
		E0064 = 46,
     
		/// <summary>[{0}] に [{1}] プロパティが空文字列です。</summary>
		E0065 = 47,
     
		/// <summary>[{0}] は拡張子固定です。拡張子 [{1}]</summary>
		E0066 = 48,
     
		/// <summary>[{0}] には[{1}]要素が必要です。</summary>
		E0067 = 49,
     
		/// <summary>[{0}] は[{1}]の増減を行うことはできません。</summary>
		E0068 = 50,
     
		/// <summary>[{0}] では[{1}]は変更不可です。</summary>
		E0069 = 51,
     
		/// <summary>[{0}] でのop.Doに失敗しました。</summary>
		E0070 = 52,
     
		/// <summary>[{0}] で[{1}]がnullです。</summary>
		E0071 = 53,
     
		/// <summary>[{0}] の[{1}]から[{2}]へのキャストに失敗しました。</summary>
		E0072 = 54,
     
		/// <summary>[{0}] を入れ替えることはできません。</summary>
		E0073 = 55,
     
		/// <summary>[{0}] はすでに開いています。</summary>
		E0074 = 56,
     
		/// <summary>[{0}] が[{1}]より範囲外です。</summary>
		E0075 = 57,
     
		/// <summary>[{0}] が非同期メソッドを同期で使用使用としています。</summary>
		E0076 = 58,
     
		/// <summary>[{0}] は進捗率を設定してください。</summary>
		E0077 = 59,
     
		/// <summary>[{0}] の入力禁止です。</summary>
		E0078 = 60,
     
		/// <summary>[{0}] で[{1}]で定義された最大値を超えています。</summary>
		E0079 = 61,
     
		/// <summary>[{0}] で[{1}]で定義された最小値を超えています。</summary>
		E0080 = 62,
     
		// ****************************************
		// 検証メッセージ
     // ****************************************
		/// <summary>[{0}] はメールアドレスを入力してください。</summary>
		V0001 = 63,

		/// <summary>[{0}] はアルファベットのみ入力可能です。</summary>
		V0002 = 64,

		/// <summary>[{0}] は半角数字のみ入力可能です。</summary>
		V0003 = 65,

		/// <summary>[{0}] は半角符号付き数字のみ入力可能です。</summary>
		V0004 = 66,

		/// <summary>[{0}] は西暦年月日形式での入力です。</summary>
		V0005 = 67,

		/// <summary>[{0}] は通貨形式での入力です。</summary>
		V0006 = 68,

		/// <summary>[{0}] は{1}桁以下で入力してください。</summary>
		V0007 = 69,

		/// <summary>[{0}] は{1}以下で入力してください。</summary>
		V0008 = 70,

		// ****************************************
		// 追加メッセージ
		// ****************************************
		/// <summary>設定 [{0}] がありません。</summary>
		E0050 = 71,

		/// <summary>ロールバックに失敗しました：[{0}]</summary>
		E0051 = 72,

		/// <summary>[{0}] のメッセージ [{1}] が重複しています。</summary>
		E0061 = 73,

		/// <summary>[{0}] は対応していない画像形式です。</summary>
		CoreMessage_FileMissingFormat = 74,

		/// <summary>[{0}] を作成する権限がありません。</summary>
		CoreMessage_NotAuthorizedFileCreate = 75,

		/// <summary>[{0}] にアクセスする権限がありません。</summary>
		CoreMessage_NotAuthorizedFileAccess = 76,

		/// <summary>[{0}] を作成できませんでした。</summary>
		CoreMessage_FailedCreateFile = 77,

		
	}
}
