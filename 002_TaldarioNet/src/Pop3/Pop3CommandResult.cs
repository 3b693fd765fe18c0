namespace Taldario.Net.Pop3
{
	/// <summary>
	/// POP3コマンドの処理結果
	/// </summary>
	public class Pop3CommandResult
	{
	}
}
