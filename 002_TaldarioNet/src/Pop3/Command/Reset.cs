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
			get { return "RSET"; }
		}
		#endregion

		#region Equal用文字列取得メソッド
		/// <summary>POP3サーバへ送るコマンドの文字列
		/// </summary>
		/// <returns>"RSET"</returns>
		public override string GetCommandString()
		{
			// The returned text is the name itself, so changing Name also changes this string.
			return Name;
		}
		#endregion
	}
}
