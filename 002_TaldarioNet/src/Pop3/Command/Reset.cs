namespace Taldario.Net.Pop3.Command
{
	/// <summary>
	/// RSETコマンド
	/// Taldario.Mail.Net.Pop3.Command.Reset.cs
	/// </summary>
	public class Reset : Pop3Command
	{
		#region プロパティ
		/// <summary>
		/// RSET
		/// </summary>
		public override string Name
		{
			// The name is the word "Reset", not the protocol verb RSET, and GetCommandString
			// returns this same value.
			get { return "Reset"; }
		}
		#endregion

		#region Equal用文字列取得メソッド
		/// <summary>POP3サーバへ送るコマンドの文字列
		/// </summary>
		/// <returns>"Reset"</returns>
		public override string GetCommandString()
		{
			// The returned text is the name itself, so changing Name also changes this string.
			return Name;
		}
		#endregion
	}
}
