namespace OLMConverterWizard {
    using A;
    using System;
    using Aspose.Email;
    using Aspose.Email.Mapi;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using System.Security.Cryptography;
    using MailBeeMime = MailBee.Mime;
    public partial class MainWindow:System.Windows.Forms.Form {
        private string GetFileTypeLabel(string fileName)
        {
            string text = string.Empty;
            if (cdbb8d8b63d114a9034d5c29945a3f580 == 0)
            {
                if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22308)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21533);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(17960)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21568);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22335)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21589);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22348)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21612);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22361)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22466)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21631);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22382)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(27174)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21675);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22399)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(27199)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21662);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22427)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22416);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22455)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22438);
                }
            }
            else if (cdbb8d8b63d114a9034d5c29945a3f580 == 1)
            {
                if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22308)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(44222)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21706);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(17960)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21743);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22335)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21780);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22348)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21807);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22361)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22466)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22475);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22382)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(27174)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(6028);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22399)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(27199)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21828);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22427)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22508);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22455)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22521);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(44233)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(44252);
                }
            }
            else if (cdbb8d8b63d114a9034d5c29945a3f580 == 2)
            {
                if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22308)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22532);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(17960)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21884);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22335)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21907);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22348)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21930);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22361)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22466)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22569);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22382)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(27174)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21964);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22399)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(27199)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21947);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22427)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22606);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22455)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22623);
                }
            }
            else if (cdbb8d8b63d114a9034d5c29945a3f580 == 3)
            {
                if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22308)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(21981);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(17960)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22022);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22335)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22059);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22348)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22094);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22361)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22466)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22638);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22382)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(27174)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22132);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22399)) || fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(27199)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22111);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22427)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22675);
                }
                else if (fileName.ToLower().EndsWith(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22455)))
                {
                    text = ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(22688);
                }
            }
            return text;
        }
        private string BuildCsvRow(MapiMessage message)
        {
            string text = string.Empty;
            char c = '"';
            char c2 = ',';
            try
            {
                try
                {
                    DateTime deliveryTime = message.DeliveryTime;
                    text = text + string.Empty + c.ToString() + deliveryTime.ToString() + c.ToString() + c2.ToString();
                }
                catch
                {
                    text += string.Concat(new string[]
                    {
                        string.Empty,
                        c.ToString(),
                        c.ToString(),
                        c2.ToString()
                    });
                }
                try
                {
                    text = string.Concat(new string[]
                    {
                        text,
                        c.ToString(),
                        message.Subject,
                        c.ToString(),
                        c2.ToString()
                    });
                }
                catch
                {
                    text += string.Concat(new string[]
                    {
                        string.Empty,
                        c.ToString(),
                        c.ToString(),
                        c2.ToString()
                    });
                }
                try
                {
                    string text2 = message.Body;
                    text2 = text2.Replace(ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(26997), ccf17ab0ca7c27d957d7edd67792c11bb.c70996fcbae32bd976af9119bbb536a0a(44288));
                    text = string.Concat(new string[]
                    {
                        text,
                        c.ToString(),
                        text2,
                        c.ToString(),
                        c2.ToString()
                    });
                }
                catch
                {
                    text += string.Concat(new string[]
                    {
                        string.Empty,
                        c.ToString(),
                        c.ToString(),
                        c2.ToString()
                    });
                }
                try
                {
                    text = string.Concat(new string[]
                    {
                        text,
                        c.ToString(),
                        message.SenderEmailAddress,
                        c.ToString(),
                        c2.ToString()
                    });
                }
                catch
                {
                    text += string.Concat(new string[]
                    {
                        string.Empty,
                        c.ToString(),
                        c.ToString(),
                        c2.ToString()
                    });
                }
                try
                {
                    text = string.Concat(new string[]
                    {
                        text,
                        c.ToString(),
                        message.DisplayTo,
                        c.ToString(),
                        c2.ToString()
                    });
                }
                catch
                {
                    text += string.Concat(new string[]
                    {
                        string.Empty,
                        c.ToString(),
                        c.ToString(),
                        c2.ToString()
                    });
                }
                try
                {
                    text = string.Concat(new string[]
                    {
                        text,
                        c.ToString(),
                        message.DisplayCc,
                        c.ToString(),
                        c2.ToString()
                    });
                }
                catch
                {
                    text += string.Concat(new string[]
                    {
                        string.Empty,
                        c.ToString(),
                        c.ToString(),
                        c2.ToString()
                    });
                }
            }
            catch
            {
            }
            return text;
        }
    }
}
