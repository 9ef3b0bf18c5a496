using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Xunit;

namespace OLMConverterWizard.Tests
{
    // DOC and PDF through Word (the UseOffice stand-in), RTF without it: one document per message, its text read back.
    public partial class ConversionTests
    {
        static readonly string[] ReportLines = { "From: \"Alice Example\" <alice@example.com>", "To: \"Bob Builder\" <bob@example.com>, carol@example.com",
            "Cc: \"Dave\" <dave@example.com>", "Date: Tue, 05 Mar 2024 12:20:30", "Subject: Quarterly report", "Hello Bob,", "the report is attached." };

        [Fact]
        public void DocThroughWord()
        {
            var shown = new List<string>();
            string inbox = Folder(Convert("ExportFoldersToDoc", 7, 9, false, shown), Inbox);
            Assert.Contains(shown, t => t.Contains("Conversion Completed Successfully"));
            Assert.Equal(new[] { "1.doc", "2.doc", "3.doc" }, Directory.GetFiles(inbox).Select(Path.GetFileName).OrderBy(n => n));
            foreach (var (file, lines) in new[] { ("1.doc", ReportLines), ("2.doc", new[] { "Subject: " + Greeting, "Schöne Grüße" }) })
                using (var doc = WordprocessingDocument.Open(Path.Combine(inbox, file), false))
                    Assert.Empty(lines.Except(doc.MainDocumentPart.Document.Body.ChildElements.Select(p => p.InnerText)));
        }

        [Fact]
        public void PdfThroughWord()
        {
            string inbox = Folder(Convert("ExportFoldersToPdf", 6, 9), Inbox);
            Assert.Equal(new[] { "1.pdf", "2.pdf", "3.pdf" }, Directory.GetFiles(inbox).Select(Path.GetFileName).OrderBy(n => n));
            // The text shown with Tj, in the PDF's WinAnsi encoding (the lines that hold none but Latin-1 characters).
            using (var pdf = PdfReader.Open(Path.Combine(inbox, "1.pdf"), PdfDocumentOpenMode.Import))
            {
                var shownText = ContentReader.ReadContent(pdf.Pages[0]).OfType<COperator>().Where(o => o.OpCode.OpCodeName == OpCodeName.Tj);
                Assert.Empty(ReportLines.Except(shownText.Select(o => ((CString)o.Operands[0]).Value)));
            }
        }

        [Fact]
        public void RtfWithoutWord()
        {
            string inbox = Folder(Convert("ExportFoldersToRtf", 8, 9), Inbox);
            Assert.Equal(new[] { "1.rtf", "2.rtf", "3.rtf" }, Directory.GetFiles(inbox).Select(Path.GetFileName).OrderBy(n => n));
            string html = RtfPipe.Rtf.ToHtml(File.ReadAllText(Path.Combine(inbox, "2.rtf")));
            Assert.Contains("Subject:</strong> " + Greeting, html);
            Assert.Contains("Schöne Grüße", html);
        }
    }
}
