using Taldario.Net.Pop3;
using Taldario.Net.Smtp;
using Xunit;

public class CommandTests
{
	[Fact]
	public void Pop3Reset()
	{
		Pop3Command reset = new Taldario.Net.Pop3.Command.Reset();
		Assert.Equal("Reset", reset.GetCommandString());
		Assert.Equal(reset, new Taldario.Net.Pop3.Command.Reset());
		Assert.False(reset.Equals(new Taldario.Net.Smtp.Command.Reset()));
		Assert.False(reset.Equals(null));
	}

	[Fact]
	public void SmtpReset()
	{
		SmtpCommand reset = new Taldario.Net.Smtp.Command.Reset();
		Assert.Equal("Reset", reset.GetCommandString());
		Assert.Equal(reset, new Taldario.Net.Smtp.Command.Reset());
		Assert.False(reset.Equals(new Taldario.Net.Pop3.Command.Reset()));
		Assert.False(reset.Equals(null));
	}
}
