namespace Taldario.Net.Pop3
{
	/// <summary>POP3コマンドの基底クラス</summary>
	public abstract class Pop3Command
	{
		/// <summary>コマンド名</summary>
		public abstract string Name { get; }

		/// <summary>等価の判定に使うコマンドの文字列</summary>
		public abstract string GetCommandString();

		/// <summary>コマンドの文字列が同じPOP3コマンドならtrue</summary>
		public override bool Equals(object obj)
		{
			return obj is Pop3Command command && command.GetCommandString() == GetCommandString();
		}

		/// <summary>コマンドの文字列のハッシュ値</summary>
		public override int GetHashCode()
		{
			return GetCommandString().GetHashCode();
		}
	}
}
