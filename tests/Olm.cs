using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace OLMConverterWizard.Tests
{
    // Builds small .olm files (zip archives of XML items) for the tests, with a directory entry for each folder.
    static class Olm
    {
        public static string Create(string path, IDictionary<string, string> files)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var folders = new SortedSet<string>();
            foreach (var name in files.Keys)
                for (int i = name.IndexOf('/'); i != -1; i = name.IndexOf('/', i + 1))
                    folders.Add(name.Substring(0, i + 1));
            using (var zip = new ZipOutputStream(File.Create(path)))
            {
                foreach (var folder in folders)
                    zip.PutNextEntry(new ZipEntry(folder));
                foreach (var file in files)
                {
                    zip.PutNextEntry(new ZipEntry(file.Key));
                    var bytes = Encoding.UTF8.GetBytes(file.Value);
                    zip.Write(bytes, 0, bytes.Length);
                }
            }
            return path;
        }

        // A message as Outlook for Mac exports it: one <email> in <emails>, its elements one after the other, the
        // addresses as <emailAddress> attributes, each attachment by its URL under the folder's attachments folder.
        // Addresses are "Name <address>" joined with ", "; attachments are name, URL pairs.
        public static string Message(string subject, string from, string to, string cc, string bcc, string body, bool html, string sent, params string[] attachments)
        {
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<emails><email>");
            xml.Append(Element("OPFMessageCopySentTime", sent)).Append(Element("OPFMessageCopyReceivedTime", sent)).Append(Element("OPFMessageCopyModDate", sent));
            xml.Append(Addresses("OPFMessageCopyFromAddresses", from)).Append(Addresses("OPFMessageCopySenderAddress", from));
            xml.Append(Addresses("OPFMessageCopyToAddresses", to)).Append(Addresses("OPFMessageCopyCCAddresses", cc)).Append(Addresses("OPFMessageCopyBCCAddresses", bcc));
            xml.Append(Element("OPFMessageCopySubject", subject)).Append(Element("OPFMessageCopyBody", body)).Append(Element("OPFMessageGetHasHTML", html ? "1" : "0"));
            if (attachments.Length > 0)
            {
                xml.Append("<OPFMessageCopyAttachmentList>");
                for (int i = 0; i + 1 < attachments.Length; i += 2)
                {
                    string extension = Path.GetExtension(attachments[i]).TrimStart('.');
                    xml.Append("<messageAttachment OPFAttachmentContentExtension=\"").Append(extension).Append("\" OPFAttachmentContentType=\"application/octet-stream\" OPFAttachmentName=\"")
                        .Append(SecurityElement.Escape(attachments[i])).Append("\" OPFAttachmentURL=\"").Append(SecurityElement.Escape(attachments[i + 1])).Append("\"></messageAttachment>");
                }
                xml.Append("</OPFMessageCopyAttachmentList>");
            }
            return xml.Append("</email></emails>\n").ToString();
        }

        // Contacts (<contacts>/<contact>) or calendar events (<appointments>/<appointment>): each item a set of
        // element name, value pairs; a value for OPFContactCopyEmailAddressList is an address.
        public static string Items(string root, string item, params string[][] items)
        {
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<" + root + ">");
            foreach (string[] fields in items)
            {
                xml.Append('<').Append(item).Append('>');
                for (int i = 0; i + 1 < fields.Length; i += 2)
                {
                    if (fields[i] == "OPFContactCopyEmailAddressList")
                        xml.Append("<OPFContactCopyEmailAddressList><contactEmailAddress OPFContactEmailAddressAddress=\"").Append(SecurityElement.Escape(fields[i + 1]))
                            .Append("\" OPFContactEmailAddressType=\"0\"/></OPFContactCopyEmailAddressList>");
                    else
                        xml.Append(Element(fields[i], fields[i + 1]));
                }
                xml.Append("</").Append(item).Append('>');
            }
            return xml.Append("</").Append(root).Append(">\n").ToString();
        }

        static string Element(string name, string value)
        {
            return "<" + name + ">" + SecurityElement.Escape(value) + "</" + name + ">";
        }

        static string Addresses(string list, string addresses)
        {
            if (string.IsNullOrEmpty(addresses))
                return string.Empty;
            var xml = new StringBuilder("<" + list + ">");
            foreach (string address in addresses.Split(new[] { ", " }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                int open = address.IndexOf('<');
                string name = open == -1 ? string.Empty : address.Substring(0, open).Trim();
                string email = open == -1 ? address : address.Substring(open + 1).TrimEnd('>');
                xml.Append("<emailAddress OPFContactEmailAddressAddress=\"").Append(SecurityElement.Escape(email)).Append('"');
                if (name.Length > 0)
                    xml.Append(" OPFContactEmailAddressName=\"").Append(SecurityElement.Escape(name)).Append('"');
                xml.Append(" OPFContactEmailAddressType=\"0\"/>");
            }
            return xml.Append("</" + list + ">").ToString();
        }
    }
}
