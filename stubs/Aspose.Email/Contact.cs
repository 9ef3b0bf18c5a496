// Stand-in for Aspose.Email's PersonalInfo.Contact (paid library, not served): a display name and its addresses, as
// returned by the Exchange stand-in's GetMailboxes. EmailAddresses holds MailAddress, which the code casts to.
using System.Collections.Generic;

namespace Aspose.Email.PersonalInfo
{
    public class Contact
    {
        public string DisplayName { get; set; } = string.Empty;
        public List<MailAddress> EmailAddresses { get; } = new List<MailAddress>();
    }
}
