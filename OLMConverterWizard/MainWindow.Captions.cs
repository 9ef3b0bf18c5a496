/*
 * Fills seven caller-supplied string variables with text looked up from StringTable by numeric
 * key, choosing the set of keys by the current value of stepIndex. Each branch writes through ref
 * parameters, so for any slot a branch skips, or for a stepIndex outside zero to five, the
 * caller's variable keeps its earlier value.
 */
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Resources;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// The outputs are ref rather than out, so the caller must initialise all seven. For a
        /// stepIndex outside zero to five, none of them changes.
        /// </summary>
        private void LoadCaptions(ref string fontFamily, ref string title, ref string olmConverterFile, ref string outlookConverterFile, ref string outlookParameter, ref string outlookAdditional, ref string version)
        {
            // Each branch returns after its assignments, so at most one set of lookups runs per
            // call.
            if (this.stepIndex == 0)
            {
                fontFamily = StringTable.GetString(21533);
                title = StringTable.GetString(21568);
                olmConverterFile = StringTable.GetString(21589);
                outlookConverterFile = StringTable.GetString(21612);
                outlookParameter = StringTable.GetString(21631);
                outlookAdditional = StringTable.GetString(21662);
                version = StringTable.GetString(21675);
                return;
            }
            // From this step on, outlookParameter is left as passed in, so a caller moving from
            // step 0 to step 1 without resetting it still holds the step 0 text.
            if (this.stepIndex == 1)
            {
                fontFamily = StringTable.GetString(21706);
                title = StringTable.GetString(21743);
                olmConverterFile = StringTable.GetString(21780);
                outlookConverterFile = StringTable.GetString(21807);
                outlookAdditional = StringTable.GetString(21828);
                version = StringTable.GetString(6028);
                return;
            }
            if (this.stepIndex == 2)
            {
                fontFamily = StringTable.GetString(21849);
                title = StringTable.GetString(21884);
                olmConverterFile = StringTable.GetString(21907);
                outlookConverterFile = StringTable.GetString(21930);
                outlookAdditional = StringTable.GetString(21947);
                version = StringTable.GetString(21964);
                return;
            }
            if (this.stepIndex == 3)
            {
                fontFamily = StringTable.GetString(21981);
                title = StringTable.GetString(22022);
                olmConverterFile = StringTable.GetString(22059);
                outlookConverterFile = StringTable.GetString(22094);
                outlookAdditional = StringTable.GetString(22111);
                version = StringTable.GetString(22132);
                return;
            }
            if (this.stepIndex == 4)
            {
                fontFamily = StringTable.GetString(22151);
                title = StringTable.GetString(22174);
                olmConverterFile = StringTable.GetString(22187);
                outlookConverterFile = StringTable.GetString(22200);
                // Steps 2, 4 and 5 all read key 21947 here, so changing that entry changes
                // outlookAdditional for all three.
                outlookAdditional = StringTable.GetString(21947);
                version = StringTable.GetString(22213);
                return;
            }
            // As the last branch, this one needs no return. Steps 4 and 5 also share key 22213 for
            // version.
            if (this.stepIndex == 5)
            {

                fontFamily = StringTable.GetString(22232);
                title = StringTable.GetString(22269);
                olmConverterFile = StringTable.GetString(22284);
                outlookConverterFile = StringTable.GetString(22297);
                outlookAdditional = StringTable.GetString(21947);
                version = StringTable.GetString(22213);
            }
        }
    }
}
#pragma warning restore
