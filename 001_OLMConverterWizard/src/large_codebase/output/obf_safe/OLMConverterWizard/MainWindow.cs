using System;
using System.Windows.Forms;
using Chilkat;
using System.Drawing.Imaging;
using NReco.PdfGenerator;
using Microsoft.Win32;
using System.Security.Cryptography;
using MailBee.Mime;
using Aspose.Email;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        private void ReplaceEncodedCharacters(ref string text)
        {
            try
            {
                if (text.IndexOf(EncodedStrings.Get(24570), 0, StringComparison.OrdinalIgnoreCase) >= 0 || text.IndexOf(EncodedStrings.Get(24591), 0, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    if (text.IndexOf(EncodedStrings.Get(24602), 0) >= 0)
                    {
                        text = text.Replace(EncodedStrings.Get(24605), EncodedStrings.Get(24618));
                        text = text.Replace(EncodedStrings.Get(24621), EncodedStrings.Get(24634));
                        text = text.Replace(EncodedStrings.Get(24637), EncodedStrings.Get(24650));
                        text = text.Replace(EncodedStrings.Get(24653), EncodedStrings.Get(24666));
                        text = text.Replace(EncodedStrings.Get(24669), EncodedStrings.Get(24682));
                        text = text.Replace(EncodedStrings.Get(24685), EncodedStrings.Get(24698));
                        text = text.Replace(EncodedStrings.Get(24701), EncodedStrings.Get(24714));
                        text = text.Replace(EncodedStrings.Get(24717), EncodedStrings.Get(24730));
                        text = text.Replace(EncodedStrings.Get(24733), EncodedStrings.Get(24746));
                        text = text.Replace(EncodedStrings.Get(24749), EncodedStrings.Get(24762));
                        text = text.Replace(EncodedStrings.Get(24765), EncodedStrings.Get(24778));
                        text = text.Replace(EncodedStrings.Get(24781), EncodedStrings.Get(24794));
                        text = text.Replace(EncodedStrings.Get(24797), EncodedStrings.Get(3069));
                        text = text.Replace(EncodedStrings.Get(24810), EncodedStrings.Get(24823));
                        text = text.Replace(EncodedStrings.Get(24826), EncodedStrings.Get(24839));
                        text = text.Replace(EncodedStrings.Get(24842), EncodedStrings.Get(24855));
                        text = text.Replace(EncodedStrings.Get(24858), EncodedStrings.Get(24871));
                        text = text.Replace(EncodedStrings.Get(24874), EncodedStrings.Get(24887));
                        text = text.Replace(EncodedStrings.Get(24890), EncodedStrings.Get(24903));
                        text = text.Replace(EncodedStrings.Get(24906), EncodedStrings.Get(24919));
                        text = text.Replace(EncodedStrings.Get(24922), EncodedStrings.Get(24935));
                        text = text.Replace(EncodedStrings.Get(24938), EncodedStrings.Get(24951));
                        text = text.Replace(EncodedStrings.Get(24954), EncodedStrings.Get(24967));
                        text = text.Replace(EncodedStrings.Get(24970), EncodedStrings.Get(24983));
                        text = text.Replace(EncodedStrings.Get(24986), EncodedStrings.Get(24999));
                        text = text.Replace(EncodedStrings.Get(25002), EncodedStrings.Get(25015));
                        text = text.Replace(EncodedStrings.Get(25018), EncodedStrings.Get(25031));
                        text = text.Replace(EncodedStrings.Get(25034), EncodedStrings.Get(25047));
                        text = text.Replace(EncodedStrings.Get(25050), EncodedStrings.Get(25063));
                        text = text.Replace(EncodedStrings.Get(25066), EncodedStrings.Get(25079));
                        text = text.Replace(EncodedStrings.Get(25082), EncodedStrings.Get(25095));
                        text = text.Replace(EncodedStrings.Get(25098), EncodedStrings.Get(25111));
                        text = text.Replace(EncodedStrings.Get(25114), EncodedStrings.Get(25127));
                        text = text.Replace(EncodedStrings.Get(25130), EncodedStrings.Get(25143));
                        text = text.Replace(EncodedStrings.Get(25146), EncodedStrings.Get(25159));
                        text = text.Replace(EncodedStrings.Get(25162), EncodedStrings.Get(25175));
                        text = text.Replace(EncodedStrings.Get(25178), EncodedStrings.Get(25191));
                        text = text.Replace(EncodedStrings.Get(25194), EncodedStrings.Get(25207));
                        text = text.Replace(EncodedStrings.Get(25210), EncodedStrings.Get(25223));
                        text = text.Replace(EncodedStrings.Get(25226), EncodedStrings.Get(25239));
                        text = text.Replace(EncodedStrings.Get(25242), EncodedStrings.Get(25255));
                        text = text.Replace(EncodedStrings.Get(25258), EncodedStrings.Get(25271));
                        text = text.Replace(EncodedStrings.Get(25274), EncodedStrings.Get(25287));
                        text = text.Replace(EncodedStrings.Get(25290), EncodedStrings.Get(25303));
                        text = text.Replace(EncodedStrings.Get(25306), EncodedStrings.Get(25319));
                        text = text.Replace(EncodedStrings.Get(25322), EncodedStrings.Get(25335));
                        text = text.Replace(EncodedStrings.Get(25338), EncodedStrings.Get(25351));
                        text = text.Replace(EncodedStrings.Get(25354), EncodedStrings.Get(25367));
                        text = text.Replace(EncodedStrings.Get(25370), EncodedStrings.Get(25383));
                        text = text.Replace(EncodedStrings.Get(25386), EncodedStrings.Get(25399));
                        text = text.Replace(EncodedStrings.Get(25402), EncodedStrings.Get(25415));
                        text = text.Replace(EncodedStrings.Get(25418), EncodedStrings.Get(25431));
                        text = text.Replace(EncodedStrings.Get(25434), EncodedStrings.Get(25447));
                        text = text.Replace(EncodedStrings.Get(25450), EncodedStrings.Get(25463));
                        text = text.Replace(EncodedStrings.Get(25466), EncodedStrings.Get(3185));
                        text = text.Replace(EncodedStrings.Get(25479), EncodedStrings.Get(25492));
                        text = text.Replace(EncodedStrings.Get(25495), EncodedStrings.Get(25508));
                        text = text.Replace(EncodedStrings.Get(25511), EncodedStrings.Get(25524));
                        text = text.Replace(EncodedStrings.Get(25527), EncodedStrings.Get(25540));
                        text = text.Replace(EncodedStrings.Get(25543), EncodedStrings.Get(25556));
                        text = text.Replace(EncodedStrings.Get(25559), EncodedStrings.Get(25572));
                        text = text.Replace(EncodedStrings.Get(25575), EncodedStrings.Get(25588));
                        text = text.Replace(EncodedStrings.Get(25591), EncodedStrings.Get(25604));
                        text = text.Replace(EncodedStrings.Get(25607), EncodedStrings.Get(25620));
                        text = text.Replace(EncodedStrings.Get(25623), EncodedStrings.Get(25636));
                        text = text.Replace(EncodedStrings.Get(25639), EncodedStrings.Get(25652));
                        text = text.Replace(EncodedStrings.Get(25655), EncodedStrings.Get(25668));
                        text = text.Replace(EncodedStrings.Get(25671), EncodedStrings.Get(25684));
                        text = text.Replace(EncodedStrings.Get(25687), EncodedStrings.Get(25700));
                        text = text.Replace(EncodedStrings.Get(25703), EncodedStrings.Get(25716));
                        text = text.Replace(EncodedStrings.Get(25719), EncodedStrings.Get(25732));
                        text = text.Replace(EncodedStrings.Get(25735), EncodedStrings.Get(25748));
                        text = text.Replace(EncodedStrings.Get(25751), EncodedStrings.Get(25764));
                        text = text.Replace(EncodedStrings.Get(25767), EncodedStrings.Get(25780));
                        text = text.Replace(EncodedStrings.Get(25783), EncodedStrings.Get(25796));
                        text = text.Replace(EncodedStrings.Get(25799), EncodedStrings.Get(25812));
                        text = text.Replace(EncodedStrings.Get(25815), EncodedStrings.Get(25828));
                        text = text.Replace(EncodedStrings.Get(25831), EncodedStrings.Get(25844));
                        text = text.Replace(EncodedStrings.Get(25847), EncodedStrings.Get(25860));
                        text = text.Replace(EncodedStrings.Get(25863), EncodedStrings.Get(25876));
                        text = text.Replace(EncodedStrings.Get(25879), EncodedStrings.Get(25892));
                        text = text.Replace(EncodedStrings.Get(25895), EncodedStrings.Get(25908));
                        text = text.Replace(EncodedStrings.Get(25911), EncodedStrings.Get(25924));
                        text = text.Replace(EncodedStrings.Get(25927), EncodedStrings.Get(25940));
                        text = text.Replace(EncodedStrings.Get(25943), EncodedStrings.Get(25956));
                        text = text.Replace(EncodedStrings.Get(25959), EncodedStrings.Get(25972));
                        text = text.Replace(EncodedStrings.Get(25975), EncodedStrings.Get(25988));
                        text = text.Replace(EncodedStrings.Get(25991), EncodedStrings.Get(26004));
                        text = text.Replace(EncodedStrings.Get(26007), EncodedStrings.Get(26020));
                        text = text.Replace(EncodedStrings.Get(26023), EncodedStrings.Get(26036));
                        text = text.Replace(EncodedStrings.Get(26039), EncodedStrings.Get(26052));
                        text = text.Replace(EncodedStrings.Get(26055), EncodedStrings.Get(26068));
                        text = text.Replace(EncodedStrings.Get(26071), EncodedStrings.Get(26084));
                        text = text.Replace(EncodedStrings.Get(26087), EncodedStrings.Get(26100));
                        text = text.Replace(EncodedStrings.Get(26103), EncodedStrings.Get(26116));
                        text = text.Replace(EncodedStrings.Get(26119), EncodedStrings.Get(3344));
                        text = text.Replace(EncodedStrings.Get(26138), EncodedStrings.Get(26151));
                        text = text.Replace(EncodedStrings.Get(11366), EncodedStrings.Get(17316));
                    }
                }
                else if (text.IndexOf(EncodedStrings.Get(26141), 0) > 0)
                {
                    text = text.Replace(EncodedStrings.Get(26144), EncodedStrings.Get(26138));
                    text = text.Replace(EncodedStrings.Get(26155), EncodedStrings.Get(25383));
                    text = text.Replace(EncodedStrings.Get(26166), EncodedStrings.Get(25399));
                    text = text.Replace(EncodedStrings.Get(26177), EncodedStrings.Get(25415));
                    text = text.Replace(EncodedStrings.Get(26188), EncodedStrings.Get(25431));
                    text = text.Replace(EncodedStrings.Get(26199), EncodedStrings.Get(25447));
                    text = text.Replace(EncodedStrings.Get(26210), EncodedStrings.Get(25463));
                    text = text.Replace(EncodedStrings.Get(26221), EncodedStrings.Get(25492));
                    text = text.Replace(EncodedStrings.Get(26232), EncodedStrings.Get(25508));
                    text = text.Replace(EncodedStrings.Get(26243), EncodedStrings.Get(25524));
                    text = text.Replace(EncodedStrings.Get(26254), EncodedStrings.Get(25540));
                    text = text.Replace(EncodedStrings.Get(26265), EncodedStrings.Get(25556));
                    text = text.Replace(EncodedStrings.Get(26276), EncodedStrings.Get(3492));
                    text = text.Replace(EncodedStrings.Get(26287), EncodedStrings.Get(25620));
                    text = text.Replace(EncodedStrings.Get(26298), EncodedStrings.Get(25636));
                    text = text.Replace(EncodedStrings.Get(26309), EncodedStrings.Get(25652));
                    text = text.Replace(EncodedStrings.Get(26320), EncodedStrings.Get(25668));
                    text = text.Replace(EncodedStrings.Get(26331), EncodedStrings.Get(25684));
                    text = text.Replace(EncodedStrings.Get(26342), EncodedStrings.Get(25700));
                    text = text.Replace(EncodedStrings.Get(26353), EncodedStrings.Get(3577));
                    text = text.Replace(EncodedStrings.Get(26364), EncodedStrings.Get(25732));
                    text = text.Replace(EncodedStrings.Get(26375), EncodedStrings.Get(25748));
                    text = text.Replace(EncodedStrings.Get(26386), EncodedStrings.Get(25255));
                    text = text.Replace(EncodedStrings.Get(26397), EncodedStrings.Get(25764));
                    text = text.Replace(EncodedStrings.Get(26408), EncodedStrings.Get(25780));
                    text = text.Replace(EncodedStrings.Get(26419), EncodedStrings.Get(25796));
                    text = text.Replace(EncodedStrings.Get(26430), EncodedStrings.Get(25812));
                    text = text.Replace(EncodedStrings.Get(26441), EncodedStrings.Get(25828));
                    text = text.Replace(EncodedStrings.Get(26452), EncodedStrings.Get(25844));
                    text = text.Replace(EncodedStrings.Get(26463), EncodedStrings.Get(25860));
                    text = text.Replace(EncodedStrings.Get(26474), EncodedStrings.Get(26138));
                    text = text.Replace(EncodedStrings.Get(26485), EncodedStrings.Get(25892));
                    text = text.Replace(EncodedStrings.Get(26496), EncodedStrings.Get(25908));
                    text = text.Replace(EncodedStrings.Get(26507), EncodedStrings.Get(25924));
                    text = text.Replace(EncodedStrings.Get(26518), EncodedStrings.Get(25940));
                    text = text.Replace(EncodedStrings.Get(26529), EncodedStrings.Get(25956));
                    text = text.Replace(EncodedStrings.Get(26540), EncodedStrings.Get(25972));
                    text = text.Replace(EncodedStrings.Get(26551), EncodedStrings.Get(3723));
                    text = text.Replace(EncodedStrings.Get(26562), EncodedStrings.Get(26004));
                    text = text.Replace(EncodedStrings.Get(26573), EncodedStrings.Get(26020));
                    text = text.Replace(EncodedStrings.Get(26584), EncodedStrings.Get(26036));
                    text = text.Replace(EncodedStrings.Get(26595), EncodedStrings.Get(26052));
                    text = text.Replace(EncodedStrings.Get(26606), EncodedStrings.Get(26068));
                    text = text.Replace(EncodedStrings.Get(26617), EncodedStrings.Get(26116));
                    text = text.Replace(EncodedStrings.Get(26628), EncodedStrings.Get(3844));
                    text = text.Replace(EncodedStrings.Get(26639), EncodedStrings.Get(26151));
                    text = text.Replace(EncodedStrings.Get(26650), EncodedStrings.Get(3882));
                    text = text.Replace(EncodedStrings.Get(26661), "");
                    text = text.Replace(EncodedStrings.Get(26672), "");
                    text = text.Replace(EncodedStrings.Get(26683), "");
                    text = text.Replace(EncodedStrings.Get(26694), "");
                    text = text.Replace(EncodedStrings.Get(26705), EncodedStrings.Get(24762));
                    text = text.Replace(EncodedStrings.Get(26716), "");
                    text = text.Replace(EncodedStrings.Get(26727), "");
                    text = text.Replace(EncodedStrings.Get(26738), EncodedStrings.Get(17313));
                    text = text.Replace(EncodedStrings.Get(26749), EncodedStrings.Get(4888));
                    text = text.Replace(EncodedStrings.Get(26760), "");
                    text = text.Replace(EncodedStrings.Get(26771), "");
                    text = text.Replace(EncodedStrings.Get(26782), "");
                    text = text.Replace(EncodedStrings.Get(26793), "");
                    text = text.Replace(EncodedStrings.Get(26804), "");
                    text = text.Replace(EncodedStrings.Get(26815), "");
                    text = text.Replace(EncodedStrings.Get(26826), "");
                    text = text.Replace(EncodedStrings.Get(26837), "");
                    text = text.Replace(EncodedStrings.Get(26848), EncodedStrings.Get(25015));
                    text = text.Replace(EncodedStrings.Get(26859), "");
                    text = text.Replace(EncodedStrings.Get(26870), "");
                    text = text.Replace(EncodedStrings.Get(26881), "");
                    text = text.Replace(EncodedStrings.Get(26892), EncodedStrings.Get(26903));
                    text = text.Replace(EncodedStrings.Get(26906), EncodedStrings.Get(3015));
                    text = text.Replace(EncodedStrings.Get(26917), EncodedStrings.Get(26928));
                    text = text.Replace(EncodedStrings.Get(26931), EncodedStrings.Get(26942));
                    text = text.Replace(EncodedStrings.Get(26945), EncodedStrings.Get(11366));
                    text = text.Replace(EncodedStrings.Get(26956), EncodedStrings.Get(26967));
                    text = text.Replace(EncodedStrings.Get(26972), EncodedStrings.Get(26983));
                    text = text.Replace(EncodedStrings.Get(26986), EncodedStrings.Get(26997));
                    text = text.Replace(EncodedStrings.Get(27000), EncodedStrings.Get(27011));
                    text = text.Replace(EncodedStrings.Get(27014), EncodedStrings.Get(27025));
                    text = text.Replace(EncodedStrings.Get(27028), EncodedStrings.Get(27039));
                    text = text.Replace(EncodedStrings.Get(27042), EncodedStrings.Get(26141));
                    text = text.Replace(EncodedStrings.Get(27053), EncodedStrings.Get(27064));
                    text = text.Replace(EncodedStrings.Get(27067), EncodedStrings.Get(27078));
                    text = text.Replace(EncodedStrings.Get(27081), EncodedStrings.Get(23295));
                    text = text.Replace(EncodedStrings.Get(27092), EncodedStrings.Get(24602));
                    text = text.Replace(EncodedStrings.Get(27103), EncodedStrings.Get(23298));
                    text = text.Replace(EncodedStrings.Get(27114), EncodedStrings.Get(27125));
                    text = text.Replace(EncodedStrings.Get(27128), EncodedStrings.Get(27139));
                    text = text.Replace(EncodedStrings.Get(27142), EncodedStrings.Get(27153));
                    text = text.Replace(EncodedStrings.Get(27156), EncodedStrings.Get(5228));
                }
            }
            catch
            {
            }
        }
    }
}
