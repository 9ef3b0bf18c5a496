using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Resources;
using SautinSoft;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        // DOC (mode 7) and PDF (mode 8) through Word, which the worker started: the page of WriteOlmDocument, converted.
        private void WriteOlmWordDocument(OlmFolderRun run, Aspose.Email.MailMessage message, bool pdf)
        {
            string page = Path.Combine(Path.GetTempPath() + StringTable.GetString(24477), "item.html");
            File.WriteAllText(page, OlmMessageHtml(message, string.Empty), new UTF8Encoding(false));
            int result = wordConverter.ConvertFile(page, OlmOutputFile(run, message, pdf ? ".pdf" : ".doc"), pdf ? UseOffice.eDirection.HTML_to_PDF : UseOffice.eDirection.HTML_to_DOC);
            File.Delete(page);
            if (result != 0)
                throw new IOException("Word could not convert the message (UseOffice code " + result + ")");
        }

        // RTF (mode 6), written without Word: the headers in bold, then the body as text.
        private void WriteOlmRtf(OlmFolderRun run, Aspose.Email.MailMessage message)
        {
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\fs20\n");
            foreach (KeyValuePair<string, string> header in OlmMessageHeaders(message))
                rtf.Append("{\\b ").Append(header.Key).Append(":} ").Append(RtfText(header.Value)).Append("\\par\n");
            rtf.Append("\\par\n").Append(RtfText(message.Body ?? HtmlToPlainText(message.HtmlBody))).Append("}\n");
            File.WriteAllText(OlmOutputFile(run, message, ".rtf"), rtf.ToString(), Encoding.ASCII);
        }

        private static string RtfText(string text)
        {
            StringBuilder rtf = new StringBuilder();
            foreach (char c in text.Replace("\r\n", "\n"))
            {
                if (c == '\\' || c == '{' || c == '}')
                    rtf.Append('\\').Append(c);
                else if (c == '\n')
                    rtf.Append("\\par\n");
                else if (c > 127)
                    rtf.Append("\\u").Append((short)c).Append('?');
                else
                    rtf.Append(c);
            }
            return rtf.ToString();
        }
    }
}
