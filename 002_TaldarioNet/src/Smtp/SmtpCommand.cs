/*
 * Base class for SMTP commands. Equality and hash depend only on GetCommandString, so any two SMTP
 * commands with the same string are equal, while a command of another type, such as POP3, never
 * is.
 */
namespace Taldario.Net.Smtp
{
	/// <summary>SMTPコマンドの基底クラス</summary>
	public abstract class SmtpCommand
	{
		/// <summary>コマンド名</summary>
		public abstract string Name { get; }

		/// <summary>比較に使う文字列</summary>
		public abstract string GetCommandString();

		/// <summary>文字列が同じSMTPコマンドならtrue</summary>
		public override bool Equals(object obj)
		{
			return obj is SmtpCommand command && command.GetCommandString() == GetCommandString();
		}

		/// <summary>文字列のハッシュ値</summary>
		public override int GetHashCode()
		{
			return GetCommandString().GetHashCode();
		}
	}
}
