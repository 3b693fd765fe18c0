// Example: both Reset commands, their comparisons and the POP3 command callback.
#:project ../src/TaldarioNet.csproj
using Taldario.Net.Pop3;
using Pop3Reset = Taldario.Net.Pop3.Command.Reset;
using SmtpReset = Taldario.Net.Smtp.Command.Reset;

Pop3Reset pop3 = new Pop3Reset();
SmtpReset smtp = new SmtpReset();
// Equals gives false across protocols because each base class accepts only its own command type,
// though both strings are RSET.
Console.WriteLine($"POP3 {pop3.Name} {pop3.GetCommandString()}: equals POP3 Reset {pop3.Equals(new Pop3Reset())}, SMTP Reset {pop3.Equals(smtp)}");
Console.WriteLine($"SMTP {smtp.Name} {smtp.GetCommandString()}: equals SMTP Reset {smtp.Equals(new SmtpReset())}, POP3 Reset {smtp.Equals(pop3)}");
// Pop3CommandCallback is a delegate type that takes a result, and this lambda only prints the
// result's runtime type name.
Pop3CommandCallback callback = result => Console.WriteLine($"callback got a {result.GetType().Name}");
callback(new Pop3CommandResult());
