using Resources;
using System.Windows.Forms;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        private void GetLanguageTexts(ref string text1, ref string text2, ref string text3, ref string text4, ref string text5, ref string text6, ref string text7)
        {
            if (this.stepIndex == 0)
            {
                text1 = StringTable.GetString(21533);
                text2 = StringTable.GetString(21568);
                text3 = StringTable.GetString(21589);
                text4 = StringTable.GetString(21612);
                text5 = StringTable.GetString(21631);
                text6 = StringTable.GetString(21662);
                text7 = StringTable.GetString(21675);
            }
            else
            {
                if (this.stepIndex == 1)
                {
                    text1 = StringTable.GetString(21706);
                    text2 = StringTable.GetString(21743);
                    text3 = StringTable.GetString(21780);
                    text4 = StringTable.GetString(21807);
                    text6 = StringTable.GetString(21828);
                    text7 = StringTable.GetString(6028);
                }
                else
                {
                    if (this.stepIndex == 2)
                    {
                        text1 = StringTable.GetString(21849);
                        text2 = StringTable.GetString(21884);
                        text3 = StringTable.GetString(21907);
                        text4 = StringTable.GetString(21930);
                        text6 = StringTable.GetString(21947);
                        text7 = StringTable.GetString(21964);
                    }
                    else
                    {
                        if (this.stepIndex == 3)
                        {
                            text1 = StringTable.GetString(21981);
                            text2 = StringTable.GetString(22022);
                            text3 = StringTable.GetString(22059);
                            text4 = StringTable.GetString(22094);
                            text6 = StringTable.GetString(22111);
                            text7 = StringTable.GetString(22132);
                        }
                        else
                        {
                            if (this.stepIndex == 4)
                            {
                                text1 = StringTable.GetString(22151);
                                text2 = StringTable.GetString(22174);
                                text3 = StringTable.GetString(22187);
                                text4 = StringTable.GetString(22200);
                                text6 = StringTable.GetString(21947);
                                text7 = StringTable.GetString(22213);
                            }
                            else
                            {
                                if (this.stepIndex == 5)
                                {
                                    text1 = StringTable.GetString(22232);
                                    text2 = StringTable.GetString(22269);
                                    text3 = StringTable.GetString(22284);
                                    text4 = StringTable.GetString(22297);
                                    text6 = StringTable.GetString(21947);
                                    text7 = StringTable.GetString(22213);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
