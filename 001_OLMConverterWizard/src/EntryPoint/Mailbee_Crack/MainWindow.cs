using A;
using System.Windows.Forms;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        private void GetLanguageTexts(ref string text1, ref string text2, ref string text3, ref string text4, ref string text5, ref string text6, ref string text7)
        {
            bool flag = this.cdbb8d8b63d114a9034d5c29945a3f580 == 0;
            if (flag)
            {
                text1 = StringTable.Get(21533);
                text2 = StringTable.Get(21568);
                text3 = StringTable.Get(21589);
                text4 = StringTable.Get(21612);
                text5 = StringTable.Get(21631);
                text6 = StringTable.Get(21662);
                text7 = StringTable.Get(21675);
            }
            else
            {
                bool flag2 = this.cdbb8d8b63d114a9034d5c29945a3f580 == 1;
                if (flag2)
                {
                    text1 = StringTable.Get(21706);
                    text2 = StringTable.Get(21743);
                    text3 = StringTable.Get(21780);
                    text4 = StringTable.Get(21807);
                    text6 = StringTable.Get(21828);
                    text7 = StringTable.Get(6028);
                }
                else
                {
                    bool flag3 = this.cdbb8d8b63d114a9034d5c29945a3f580 == 2;
                    if (flag3)
                    {
                        text1 = StringTable.Get(21849);
                        text2 = StringTable.Get(21884);
                        text3 = StringTable.Get(21907);
                        text4 = StringTable.Get(21930);
                        text6 = StringTable.Get(21947);
                        text7 = StringTable.Get(21964);
                    }
                    else
                    {
                        bool flag4 = this.cdbb8d8b63d114a9034d5c29945a3f580 == 3;
                        if (flag4)
                        {
                            text1 = StringTable.Get(21981);
                            text2 = StringTable.Get(22022);
                            text3 = StringTable.Get(22059);
                            text4 = StringTable.Get(22094);
                            text6 = StringTable.Get(22111);
                            text7 = StringTable.Get(22132);
                        }
                        else
                        {
                            bool flag5 = this.cdbb8d8b63d114a9034d5c29945a3f580 == 4;
                            if (flag5)
                            {
                                text1 = StringTable.Get(22151);
                                text2 = StringTable.Get(22174);
                                text3 = StringTable.Get(22187);
                                text4 = StringTable.Get(22200);
                                text6 = StringTable.Get(21947);
                                text7 = StringTable.Get(22213);
                            }
                            else
                            {
                                bool flag6 = this.cdbb8d8b63d114a9034d5c29945a3f580 == 5;
                                if (flag6)
                                {
                                    text1 = StringTable.Get(22232);
                                    text2 = StringTable.Get(22269);
                                    text3 = StringTable.Get(22284);
                                    text4 = StringTable.Get(22297);
                                    text6 = StringTable.Get(21947);
                                    text7 = StringTable.Get(22213);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
