// Example: the POP3 and SMTP Reset commands, their comparisons and the POP3 command callback.
#:project ../src/TaldarioNet.csproj
using Taldario.Net.Pop3;
using Taldario.Net.Smtp;

Pop3Command pop3 = new Taldario.Net.Pop3.Command.Reset();
SmtpCommand smtp = new Taldario.Net.Smtp.Command.Reset();
Console.WriteLine($"POP3 {pop3.Name}: {pop3.GetCommandString()}");
Console.WriteLine($"SMTP {smtp.Name}: {smtp.GetCommandString()}");
Console.WriteLine($"POP3 Reset equals POP3 Reset: {pop3.Equals(new Taldario.Net.Pop3.Command.Reset())}, SMTP Reset: {pop3.Equals(smtp)}");
Console.WriteLine($"SMTP Reset equals SMTP Reset: {smtp.Equals(new Taldario.Net.Smtp.Command.Reset())}, POP3 Reset: {smtp.Equals(pop3)}");
Pop3CommandCallback callback = result => Console.WriteLine($"callback got a {result.GetType().Name}");
callback(new Pop3CommandResult());
