namespace Taldario.Net.Smtp.Command
{
	/// <summary>
	/// RSET命令
	/// Taldario.Mail.Net.Smtp.Command.Reset.cs
	/// 手動でSMTPセッションをリセットする
	/// </summary>
	public class Reset : SmtpCommand {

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
		/// <summary>SMTPサーバへ送るコマンドの文字列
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
