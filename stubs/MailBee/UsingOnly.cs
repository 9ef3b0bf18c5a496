// Stand-in for MailBee.NET namespaces (paid library, not served) that the code names only in `using` lines: empty.
namespace MailBee.Mime { }
namespace MailBee.Outlook { }
