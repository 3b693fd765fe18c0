/*
 * Base class for POP3 commands. Equality and hash depend only on GetCommandString, so any two POP3
 * commands with the same string are equal, while a command of another type, such as SMTP, never
 * is.
 */
namespace Taldario.Net.Pop3
{
	/// <summary>POP3コマンドの基底クラス</summary>
	public abstract class Pop3Command
	{
		/// <summary>コマンド名</summary>
		public abstract string Name { get; }

		/// <summary>比較に使う文字列</summary>
		public abstract string GetCommandString();

		/// <summary>文字列が同じPOP3コマンドならtrue</summary>
		public override bool Equals(object obj)
		{
			return obj is Pop3Command command && command.GetCommandString() == GetCommandString();
		}

		/// <summary>文字列のハッシュ値</summary>
		public override int GetHashCode()
		{
			return GetCommandString().GetHashCode();
		}
	}
}
