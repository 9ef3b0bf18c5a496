// Stand-in for Aspose.Email's MailMessage (paid library, not served): holds the message and writes a real .msg
// through MsgKit; addresses are parsed with MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace Aspose.Email
{
    public class MailMessage
    {
        public MailAddress From { get; set; }
        public MailAddressCollection To { get; set; } = new MailAddressCollection();
        public MailAddressCollection CC { get; set; } = new MailAddressCollection();
        public MailAddressCollection Bcc { get; set; } = new MailAddressCollection();
        public string Subject { get; set; } = string.Empty;
        public string Body { get; set; }
        public string HtmlBody { get; set; }
        public DateTime Date { get; set; } = DateTime.Now;
        public AttachmentCollection Attachments { get; } = new AttachmentCollection();
        public bool IsDraft { get; set; } = true;

        public void Save(string fileName, MsgSaveOptions options)
        {
            MailAddress from = From ?? new MailAddress(string.Empty, string.Empty);
            var sender = new MsgKit.Sender(from.Address, from.DisplayName);
            using (var email = new MsgKit.Email(sender, Subject ?? string.Empty, IsDraft))
            {
                foreach (MailAddress to in To ?? new MailAddressCollection())
                {
                    email.Recipients.AddTo(to.Address, to.DisplayName);
                }
                foreach (MailAddress cc in CC ?? new MailAddressCollection())
                {
                    email.Recipients.AddCc(cc.Address, cc.DisplayName);
                }
                foreach (MailAddress bcc in Bcc ?? new MailAddressCollection())
                {
                    email.Recipients.AddBcc(bcc.Address, bcc.DisplayName);
                }
                email.BodyHtml = HtmlBody;
                email.BodyText = Body ?? HtmlToText(HtmlBody);
                DateTime date = options != null && options.PreserveOriginalDates ? Date : DateTime.Now;
                email.SentOn = date;
                email.ReceivedOn = date;
                foreach (Attachment attachment in Attachments)
                {
                    email.Attachments.Add(new MemoryStream(attachment.Content), attachment.Name);
                }
                email.Save(fileName);
            }
        }

        private static string HtmlToText(string html)
        {
            if (html == null)
            {
                return null;
            }
            string text = Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<br\\s*/?>|</p>|</div>|</tr>", "\r\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]+>", "");
            return WebUtility.HtmlDecode(text).Trim();
        }
    }

    public class MailAddress
    {
        public MailAddress(string address)
            : this(address, string.Empty)
        {
        }

        public MailAddress(string address, string displayName)
        {
            Address = address ?? string.Empty;
            DisplayName = displayName ?? string.Empty;
        }

        public string Address { get; }
        public string DisplayName { get; }

        public static implicit operator MailAddress(string address)
        {
            MimeKit.MailboxAddress mailbox;
            if (MimeKit.MailboxAddress.TryParse(address, out mailbox))
            {
                return new MailAddress(mailbox.Address, mailbox.Name);
            }
            return new MailAddress(address);
        }

        public override string ToString()
        {
            if (DisplayName.Length == 0)
            {
                return Address;
            }
            return "\"" + DisplayName + "\" <" + Address + ">";
        }
    }

    public class MailAddressCollection : List<MailAddress>
    {
        public static implicit operator MailAddressCollection(string addresses)
        {
            var collection = new MailAddressCollection();
            if (string.IsNullOrWhiteSpace(addresses))
            {
                return collection;
            }
            MimeKit.InternetAddressList list;
            if (MimeKit.InternetAddressList.TryParse(addresses.Replace(';', ','), out list))
            {
                foreach (MimeKit.MailboxAddress mailbox in list.Mailboxes)
                {
                    collection.Add(new MailAddress(mailbox.Address, mailbox.Name));
                }
            }
            else
            {
                foreach (string address in addresses.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    collection.Add(address.Trim());
                }
            }
            return collection;
        }

        public override string ToString()
        {
            return string.Join(", ", ConvertAll(a => a.ToString()));
        }
    }

    public class Attachment
    {
        // The file is read at once: the caller may delete it right after adding it.
        public Attachment(string fileName)
        {
            Name = Path.GetFileName(fileName);
            Content = File.ReadAllBytes(fileName);
        }

        public Attachment(Stream contentStream, string name)
        {
            Name = name;
            var content = new MemoryStream();
            contentStream.CopyTo(content);
            Content = content.ToArray();
        }

        public string Name { get; }
        internal byte[] Content { get; }
    }

    public class AttachmentCollection : List<Attachment>
    {
    }

    public class MailMessageSaveType
    {
        private MailMessageSaveType()
        {
        }

        public static MailMessageSaveType OutlookMessageFormatUnicode { get; } = new MailMessageSaveType();
    }

    public class MsgSaveOptions
    {
        public MsgSaveOptions(MailMessageSaveType saveType)
        {
            SaveType = saveType;
        }

        internal MailMessageSaveType SaveType { get; }
        public bool PreserveOriginalDates { get; set; }
    }
}
