// Stand-in for SautinSoft's UseOffice (paid library driving Microsoft Word, a host program not here). "Word" is the
// served packages that do its work: ConvertFile reads the HTML page's text (tags dropped, one paragraph a line) and
// writes it as a Word document (DocumentFormat.OpenXml: a .doc holds the Word 2007 format, which Word opens) or as a
// PDF (PDFsharp, in DejaVu Sans or Arial). InitWord returns 4 (Word missing) when those packages or the font cannot
// be loaded. Return codes as UseOffice's: 0 done, 1 input unreadable, 2 output not written, 3 failed, 4 no Word.
// No serial is checked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace SautinSoft
{
    public class UseOffice
    {
        public enum eDirection { HTML_to_DOC, HTML_to_PDF }

        static readonly string fontFile = Array.Find(new[] { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf"),
            "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf" }, File.Exists);

        public string Serial { get; set; }

        public int InitWord()
        {
            try
            {
                return fontFile != null && LoadConverters() ? 0 : 4;
            }
            catch
            {
                return 4;
            }
        }

        static bool LoadConverters()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FileFontResolver();
            return typeof(WordprocessingDocument).Assembly != null;
        }

        public void CloseWord()
        {
        }

        public int ConvertFile(string inputFile, string outputFile, eDirection direction)
        {
            List<string> lines;
            try
            {
                lines = HtmlLines(File.ReadAllText(inputFile));
            }
            catch
            {
                return 1;
            }
            try
            {
                if (direction == eDirection.HTML_to_DOC)
                    WriteDoc(lines, outputFile);
                else
                    WritePdf(lines, outputFile);
                return 0;
            }
            catch (IOException)
            {
                return 2;
            }
            catch
            {
                return 3;
            }
        }

        static List<string> HtmlLines(string html)
        {
            string text = Regex.Replace(html, "<(head|script|style)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "(<(br|hr)[^>]*>|</(p|div|tr|li|h\\d)>)\\r?\\n?", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "</t[hd]>", " ", RegexOptions.IgnoreCase);
            List<string> lines = new List<string>();
            foreach (string line in WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", "")).Trim('\r', '\n').Split('\n'))
                lines.Add(line.TrimEnd());
            return lines;
        }

        static void WriteDoc(List<string> lines, string file)
        {
            Body body = new Body();
            foreach (string line in lines)
                body.AppendChild(new Paragraph(new Run(new Text(line) { Space = SpaceProcessingModeValues.Preserve })));
            using (WordprocessingDocument document = WordprocessingDocument.Create(file, WordprocessingDocumentType.Document))
                document.AddMainDocumentPart().Document = new Document(body);
        }

        // A4 pages, 40 points margin, lines wrapped at spaces.
        static void WritePdf(List<string> lines, string file)
        {
            XFont font = new XFont("Body", 10);
            using (PdfDocument document = new PdfDocument())
            {
                XGraphics page = null;
                double y = 0, width = 0;
                foreach (string paragraph in lines)
                {
                    string rest = paragraph;
                    do
                    {
                        if (page == null || y > page.PageSize.Height - 50)
                        {
                            page?.Dispose();
                            PdfPage pdfPage = document.AddPage();
                            page = XGraphics.FromPdfPage(pdfPage);
                            width = pdfPage.Width.Point - 80;
                            y = 50;
                        }
                        int end = rest.Length;
                        while (end > 1 && page.MeasureString(rest.Substring(0, end), font).Width > width)
                            end = rest.LastIndexOf(' ', end - 1) > 0 ? rest.LastIndexOf(' ', end - 1) : end - 1;
                        page.DrawString(rest.Substring(0, end), font, XBrushes.Black, 40, y);
                        rest = rest.Substring(end).TrimStart();
                        y += 14;
                    }
                    while (rest.Length > 0);
                }
                page?.Dispose();
                document.Save(file);
            }
        }

        class FileFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo("Body");
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes(fontFile);
            }
        }
    }
}
