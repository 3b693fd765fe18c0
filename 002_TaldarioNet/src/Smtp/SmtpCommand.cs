namespace Taldario.Net.Smtp
{
	/// <summary>SMTPコマンドの基底クラス</summary>
	public abstract class SmtpCommand
	{
		/// <summary>コマンド名</summary>
		public abstract string Name { get; }

		/// <summary>等価の判定に使うコマンドの文字列</summary>
		public abstract string GetCommandString();

		/// <summary>コマンドの文字列が同じSMTPコマンドならtrue</summary>
		public override bool Equals(object obj)
		{
			return obj is SmtpCommand command && command.GetCommandString() == GetCommandString();
		}

		/// <summary>コマンドの文字列のハッシュ値</summary>
		public override int GetHashCode()
		{
			return GetCommandString().GetHashCode();
		}
	}
}
