namespace Taldario.Net.Pop3
{
	/// <summary>
	/// POP3クライアントから送信したコマンドに対して返された
	/// 処理結果を通知するためのコールバックメソッドを宣言するデリゲート
	/// </summary>
	/// <param name="inResult">Pop3CommandResultクラスのインスタンス</param>
	public delegate void Pop3CommandCallback(Pop3CommandResult inResult);
}
