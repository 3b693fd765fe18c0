/*
 * Checks that each protocol's Reset gives RSET, equals a fresh instance of its own type, and is
 * unequal both to the other protocol's Reset and to null.
 */
using Xunit;
using Pop3Reset = Taldario.Net.Pop3.Command.Reset;
using SmtpReset = Taldario.Net.Smtp.Command.Reset;

public class CommandTests
{
	[Fact]
	public void Pop3Reset()
	{
		Pop3Reset reset = new Pop3Reset();
		Assert.Equal("RSET", reset.GetCommandString());
		Assert.Equal(reset, new Pop3Reset());
		Assert.False(reset.Equals(new SmtpReset()));
		Assert.False(reset.Equals(null));
	}

	[Fact]
	public void SmtpReset()
	{
		SmtpReset reset = new SmtpReset();
		Assert.Equal("RSET", reset.GetCommandString());
		Assert.Equal(reset, new SmtpReset());
		Assert.False(reset.Equals(new Pop3Reset()));
		Assert.False(reset.Equals(null));
	}
}
