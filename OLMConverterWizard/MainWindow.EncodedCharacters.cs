/*
 * Rewrites a string in place by running long, fixed sequences of substring replacements whose
 * search and replacement strings all come from numbered StringTable lookups. The method first
 * probes the text for marker strings and then picks one of two replacement tables, or neither. It
 * applies that table's pairs strictly in order, and each step works on the result of the step
 * before. Because the text is passed by ref, every intermediate result goes straight back into the
 * caller's variable, so an exception part-way through leaves the caller with a partly rewritten
 * string. The method keeps no fields of its own.
 */
using System;
using System.Windows.Forms;
using Resources;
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
        /// <summary>
        /// The result comes back only through the ref parameter, and the method reports no failure.
        /// A null text makes the first IndexOf throw, the empty catch absorbs it, and the caller's
        /// variable stays null. Text that holds none of the markers comes back unchanged, as the
        /// same instance, because no assignment runs.
        /// </summary>
        private void ReplaceEncodedCharacters(ref string text)
        {
            // Every lookup and every Replace sits inside this try, and the empty catch below
            // swallows any exception. The caller therefore cannot tell a completed rewrite from
            // one that stopped midway through a table.
            try
            {
                // The outer test uses OrdinalIgnoreCase, so either marker matches whatever its
                // letter case, comparing code units without culture rules. Once this test passes,
                // the else branch is never tried, even when the inner test below fails, and in
                // that case the text is left untouched.
                if (text.IndexOf(StringTable.GetString(24570), 0, StringComparison.OrdinalIgnoreCase) >= 0 || text.IndexOf(StringTable.GetString(24591), 0, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Unlike the outer test, this IndexOf overload takes no StringComparison, so
                    // it is case-sensitive and uses the current culture's comparison rules. Both
                    // conditions must hold for the first table to run. For example, text
                    // containing an outer marker in any casing passes the outer test, but nothing
                    // is replaced unless this inner marker also appears exactly.
                    if (text.IndexOf(StringTable.GetString(24602), 0) >= 0)
                    {
                        // This first table has 98 pairs, applied top to bottom. String.Replace is
                        // ordinal and case-sensitive and rewrites every non-overlapping occurrence
                        // at once. Order matters here: if a replacement value contains a search
                        // string from a later pair, that later pair rewrites it again, while a
                        // match for an earlier pair is never revisited. Reordering or inserting
                        // pairs can therefore change the output even when each pair looks
                        // independent.
                        text = text.Replace(StringTable.GetString(24605), StringTable.GetString(24618));
                        // Each line scans the whole current string, so the work grows with the
                        // text length times the number of pairs, whether or not a search key
                        // occurs.
                        text = text.Replace(StringTable.GetString(24621), StringTable.GetString(24634));
                        text = text.Replace(StringTable.GetString(24637), StringTable.GetString(24650));
                        text = text.Replace(StringTable.GetString(24653), StringTable.GetString(24666));
                        text = text.Replace(StringTable.GetString(24669), StringTable.GetString(24682));
                        text = text.Replace(StringTable.GetString(24685), StringTable.GetString(24698));
                        text = text.Replace(StringTable.GetString(24701), StringTable.GetString(24714));
                        text = text.Replace(StringTable.GetString(24717), StringTable.GetString(24730));
                        text = text.Replace(StringTable.GetString(24733), StringTable.GetString(24746));
                        text = text.Replace(StringTable.GetString(24749), StringTable.GetString(24762));
                        text = text.Replace(StringTable.GetString(24765), StringTable.GetString(24778));
                        text = text.Replace(StringTable.GetString(24781), StringTable.GetString(24794));
                        // This pair, and a few others in this table and the next, takes its
                        // replacement from a much lower-numbered entry instead of continuing the
                        // surrounding numeric run. Only the index passed to GetString decides what
                        // is inserted, so keep each search and replacement index paired exactly as
                        // written.
                        text = text.Replace(StringTable.GetString(24797), StringTable.GetString(3069));
                        text = text.Replace(StringTable.GetString(24810), StringTable.GetString(24823));
                        text = text.Replace(StringTable.GetString(24826), StringTable.GetString(24839));
                        text = text.Replace(StringTable.GetString(24842), StringTable.GetString(24855));
                        text = text.Replace(StringTable.GetString(24858), StringTable.GetString(24871));
                        text = text.Replace(StringTable.GetString(24874), StringTable.GetString(24887));
                        text = text.Replace(StringTable.GetString(24890), StringTable.GetString(24903));
                        text = text.Replace(StringTable.GetString(24906), StringTable.GetString(24919));
                        text = text.Replace(StringTable.GetString(24922), StringTable.GetString(24935));
                        text = text.Replace(StringTable.GetString(24938), StringTable.GetString(24951));
                        text = text.Replace(StringTable.GetString(24954), StringTable.GetString(24967));
                        text = text.Replace(StringTable.GetString(24970), StringTable.GetString(24983));
                        text = text.Replace(StringTable.GetString(24986), StringTable.GetString(24999));
                        text = text.Replace(StringTable.GetString(25002), StringTable.GetString(25015));
                        text = text.Replace(StringTable.GetString(25018), StringTable.GetString(25031));
                        text = text.Replace(StringTable.GetString(25034), StringTable.GetString(25047));
                        text = text.Replace(StringTable.GetString(25050), StringTable.GetString(25063));
                        text = text.Replace(StringTable.GetString(25066), StringTable.GetString(25079));
                        text = text.Replace(StringTable.GetString(25082), StringTable.GetString(25095));
                        text = text.Replace(StringTable.GetString(25098), StringTable.GetString(25111));
                        text = text.Replace(StringTable.GetString(25114), StringTable.GetString(25127));
                        text = text.Replace(StringTable.GetString(25130), StringTable.GetString(25143));
                        text = text.Replace(StringTable.GetString(25146), StringTable.GetString(25159));
                        text = text.Replace(StringTable.GetString(25162), StringTable.GetString(25175));
                        text = text.Replace(StringTable.GetString(25178), StringTable.GetString(25191));
                        text = text.Replace(StringTable.GetString(25194), StringTable.GetString(25207));
                        text = text.Replace(StringTable.GetString(25210), StringTable.GetString(25223));
                        text = text.Replace(StringTable.GetString(25226), StringTable.GetString(25239));
                        text = text.Replace(StringTable.GetString(25242), StringTable.GetString(25255));
                        text = text.Replace(StringTable.GetString(25258), StringTable.GetString(25271));
                        text = text.Replace(StringTable.GetString(25274), StringTable.GetString(25287));
                        text = text.Replace(StringTable.GetString(25290), StringTable.GetString(25303));
                        text = text.Replace(StringTable.GetString(25306), StringTable.GetString(25319));
                        text = text.Replace(StringTable.GetString(25322), StringTable.GetString(25335));
                        text = text.Replace(StringTable.GetString(25338), StringTable.GetString(25351));
                        text = text.Replace(StringTable.GetString(25354), StringTable.GetString(25367));
                        text = text.Replace(StringTable.GetString(25370), StringTable.GetString(25383));
                        text = text.Replace(StringTable.GetString(25386), StringTable.GetString(25399));
                        text = text.Replace(StringTable.GetString(25402), StringTable.GetString(25415));
                        text = text.Replace(StringTable.GetString(25418), StringTable.GetString(25431));
                        text = text.Replace(StringTable.GetString(25434), StringTable.GetString(25447));
                        text = text.Replace(StringTable.GetString(25450), StringTable.GetString(25463));
                        text = text.Replace(StringTable.GetString(25466), StringTable.GetString(3185));
                        text = text.Replace(StringTable.GetString(25479), StringTable.GetString(25492));
                        text = text.Replace(StringTable.GetString(25495), StringTable.GetString(25508));
                        text = text.Replace(StringTable.GetString(25511), StringTable.GetString(25524));
                        text = text.Replace(StringTable.GetString(25527), StringTable.GetString(25540));
                        text = text.Replace(StringTable.GetString(25543), StringTable.GetString(25556));
                        text = text.Replace(StringTable.GetString(25559), StringTable.GetString(25572));
                        text = text.Replace(StringTable.GetString(25575), StringTable.GetString(25588));
                        text = text.Replace(StringTable.GetString(25591), StringTable.GetString(25604));
                        text = text.Replace(StringTable.GetString(25607), StringTable.GetString(25620));
                        text = text.Replace(StringTable.GetString(25623), StringTable.GetString(25636));
                        text = text.Replace(StringTable.GetString(25639), StringTable.GetString(25652));
                        text = text.Replace(StringTable.GetString(25655), StringTable.GetString(25668));
                        text = text.Replace(StringTable.GetString(25671), StringTable.GetString(25684));
                        text = text.Replace(StringTable.GetString(25687), StringTable.GetString(25700));
                        text = text.Replace(StringTable.GetString(25703), StringTable.GetString(25716));
                        text = text.Replace(StringTable.GetString(25719), StringTable.GetString(25732));
                        text = text.Replace(StringTable.GetString(25735), StringTable.GetString(25748));
                        text = text.Replace(StringTable.GetString(25751), StringTable.GetString(25764));
                        text = text.Replace(StringTable.GetString(25767), StringTable.GetString(25780));
                        text = text.Replace(StringTable.GetString(25783), StringTable.GetString(25796));
                        text = text.Replace(StringTable.GetString(25799), StringTable.GetString(25812));
                        text = text.Replace(StringTable.GetString(25815), StringTable.GetString(25828));
                        text = text.Replace(StringTable.GetString(25831), StringTable.GetString(25844));
                        text = text.Replace(StringTable.GetString(25847), StringTable.GetString(25860));
                        text = text.Replace(StringTable.GetString(25863), StringTable.GetString(25876));
                        text = text.Replace(StringTable.GetString(25879), StringTable.GetString(25892));
                        text = text.Replace(StringTable.GetString(25895), StringTable.GetString(25908));
                        text = text.Replace(StringTable.GetString(25911), StringTable.GetString(25924));
                        text = text.Replace(StringTable.GetString(25927), StringTable.GetString(25940));
                        text = text.Replace(StringTable.GetString(25943), StringTable.GetString(25956));
                        text = text.Replace(StringTable.GetString(25959), StringTable.GetString(25972));
                        text = text.Replace(StringTable.GetString(25975), StringTable.GetString(25988));
                        text = text.Replace(StringTable.GetString(25991), StringTable.GetString(26004));
                        text = text.Replace(StringTable.GetString(26007), StringTable.GetString(26020));
                        text = text.Replace(StringTable.GetString(26023), StringTable.GetString(26036));
                        text = text.Replace(StringTable.GetString(26039), StringTable.GetString(26052));
                        text = text.Replace(StringTable.GetString(26055), StringTable.GetString(26068));
                        text = text.Replace(StringTable.GetString(26071), StringTable.GetString(26084));
                        text = text.Replace(StringTable.GetString(26087), StringTable.GetString(26100));
                        text = text.Replace(StringTable.GetString(26103), StringTable.GetString(26116));
                        text = text.Replace(StringTable.GetString(26119), StringTable.GetString(3344));
                        // The replacement entry written here is also written by a pair in the
                        // second table, so the two branches can produce the same output text from
                        // different inputs.
                        text = text.Replace(StringTable.GetString(26138), StringTable.GetString(26151));
                        // This final pair uses entries far outside the surrounding run. Its search
                        // entry is one that the second table writes out near its end. The branches
                        // exclude each other within one call, so those two steps never meet in a
                        // single run.
                        text = text.Replace(StringTable.GetString(11366), StringTable.GetString(17316));
                    }
                }
                else if (text.IndexOf(StringTable.GetString(26141), 0) >= 0)
                {
                    // This branch runs only when neither outer marker is present in any casing and
                    // this branch's own marker is found by a case-sensitive, culture-aware search.
                    // Its 89 pairs map a different set of search strings, mostly onto replacement
                    // entries that the first table also uses. The entry produced by this first
                    // pair is a search key of the first table.
                    text = text.Replace(StringTable.GetString(26144), StringTable.GetString(26138));
                    // Many substitutions that follow take their replacement indexes from the first
                    // table's replacement entries, in the same ascending order. To change an
                    // output shared by both branches, edit both places.
                    text = text.Replace(StringTable.GetString(26155), StringTable.GetString(25383));
                    text = text.Replace(StringTable.GetString(26166), StringTable.GetString(25399));
                    text = text.Replace(StringTable.GetString(26177), StringTable.GetString(25415));
                    text = text.Replace(StringTable.GetString(26188), StringTable.GetString(25431));
                    text = text.Replace(StringTable.GetString(26199), StringTable.GetString(25447));
                    text = text.Replace(StringTable.GetString(26210), StringTable.GetString(25463));
                    text = text.Replace(StringTable.GetString(26221), StringTable.GetString(25492));
                    text = text.Replace(StringTable.GetString(26232), StringTable.GetString(25508));
                    text = text.Replace(StringTable.GetString(26243), StringTable.GetString(25524));
                    text = text.Replace(StringTable.GetString(26254), StringTable.GetString(25540));
                    text = text.Replace(StringTable.GetString(26265), StringTable.GetString(25556));
                    text = text.Replace(StringTable.GetString(26276), StringTable.GetString(3492));
                    text = text.Replace(StringTable.GetString(26287), StringTable.GetString(25620));
                    text = text.Replace(StringTable.GetString(26298), StringTable.GetString(25636));
                    text = text.Replace(StringTable.GetString(26309), StringTable.GetString(25652));
                    text = text.Replace(StringTable.GetString(26320), StringTable.GetString(25668));
                    text = text.Replace(StringTable.GetString(26331), StringTable.GetString(25684));
                    text = text.Replace(StringTable.GetString(26342), StringTable.GetString(25700));
                    text = text.Replace(StringTable.GetString(26353), StringTable.GetString(3577));
                    text = text.Replace(StringTable.GetString(26364), StringTable.GetString(25732));
                    text = text.Replace(StringTable.GetString(26375), StringTable.GetString(25748));
                    text = text.Replace(StringTable.GetString(26386), StringTable.GetString(25255));
                    text = text.Replace(StringTable.GetString(26397), StringTable.GetString(25764));
                    text = text.Replace(StringTable.GetString(26408), StringTable.GetString(25780));
                    text = text.Replace(StringTable.GetString(26419), StringTable.GetString(25796));
                    text = text.Replace(StringTable.GetString(26430), StringTable.GetString(25812));
                    text = text.Replace(StringTable.GetString(26441), StringTable.GetString(25828));
                    text = text.Replace(StringTable.GetString(26452), StringTable.GetString(25844));
                    text = text.Replace(StringTable.GetString(26463), StringTable.GetString(25860));
                    // This pair writes the same entry as the first pair of this table, so two
                    // different search strings collapse to one result. Because the first pair
                    // already ran, anything written there is not searched for again here.
                    text = text.Replace(StringTable.GetString(26474), StringTable.GetString(26138));
                    text = text.Replace(StringTable.GetString(26485), StringTable.GetString(25892));
                    text = text.Replace(StringTable.GetString(26496), StringTable.GetString(25908));
                    text = text.Replace(StringTable.GetString(26507), StringTable.GetString(25924));
                    text = text.Replace(StringTable.GetString(26518), StringTable.GetString(25940));
                    text = text.Replace(StringTable.GetString(26529), StringTable.GetString(25956));
                    text = text.Replace(StringTable.GetString(26540), StringTable.GetString(25972));
                    text = text.Replace(StringTable.GetString(26551), StringTable.GetString(3723));
                    text = text.Replace(StringTable.GetString(26562), StringTable.GetString(26004));
                    text = text.Replace(StringTable.GetString(26573), StringTable.GetString(26020));
                    text = text.Replace(StringTable.GetString(26584), StringTable.GetString(26036));
                    text = text.Replace(StringTable.GetString(26595), StringTable.GetString(26052));
                    text = text.Replace(StringTable.GetString(26606), StringTable.GetString(26068));
                    text = text.Replace(StringTable.GetString(26617), StringTable.GetString(26116));
                    text = text.Replace(StringTable.GetString(26628), StringTable.GetString(3844));
                    text = text.Replace(StringTable.GetString(26639), StringTable.GetString(26151));
                    text = text.Replace(StringTable.GetString(26650), StringTable.GetString(3882));
                    // From here on, many pairs replace with the empty string, which deletes every
                    // occurrence instead of substituting it. Deletions are interleaved with
                    // substitutions, so a deletion can create a new match for a later pair by
                    // joining the characters on either side. If the text left after a removal
                    // spells a later search key across the gap, that later pair will rewrite it.
                    text = text.Replace(StringTable.GetString(26661), "");
                    text = text.Replace(StringTable.GetString(26672), "");
                    text = text.Replace(StringTable.GetString(26683), "");
                    text = text.Replace(StringTable.GetString(26694), "");
                    text = text.Replace(StringTable.GetString(26705), StringTable.GetString(24762));
                    text = text.Replace(StringTable.GetString(26716), "");
                    text = text.Replace(StringTable.GetString(26727), "");
                    // The few substitutions mixed into this run of deletions draw their
                    // replacements from entries outside this table's usual range, so their output
                    // is not one the first table shares.
                    text = text.Replace(StringTable.GetString(26738), StringTable.GetString(17313));
                    text = text.Replace(StringTable.GetString(26749), StringTable.GetString(4888));
                    text = text.Replace(StringTable.GetString(26760), "");
                    text = text.Replace(StringTable.GetString(26771), "");
                    text = text.Replace(StringTable.GetString(26782), "");
                    text = text.Replace(StringTable.GetString(26793), "");
                    text = text.Replace(StringTable.GetString(26804), "");
                    text = text.Replace(StringTable.GetString(26815), "");
                    text = text.Replace(StringTable.GetString(26826), "");
                    text = text.Replace(StringTable.GetString(26837), "");
                    text = text.Replace(StringTable.GetString(26848), StringTable.GetString(25015));
                    text = text.Replace(StringTable.GetString(26859), "");
                    text = text.Replace(StringTable.GetString(26870), "");
                    text = text.Replace(StringTable.GetString(26881), "");
                    text = text.Replace(StringTable.GetString(26892), StringTable.GetString(26903));
                    text = text.Replace(StringTable.GetString(26906), StringTable.GetString(3015));
                    text = text.Replace(StringTable.GetString(26917), StringTable.GetString(26928));
                    text = text.Replace(StringTable.GetString(26931), StringTable.GetString(26942));
                    // The value written here is the same entry the first table searches for in its
                    // last pair.
                    text = text.Replace(StringTable.GetString(26945), StringTable.GetString(11366));
                    text = text.Replace(StringTable.GetString(26956), StringTable.GetString(26967));
                    text = text.Replace(StringTable.GetString(26972), StringTable.GetString(26983));
                    text = text.Replace(StringTable.GetString(26986), StringTable.GetString(26997));
                    text = text.Replace(StringTable.GetString(27000), StringTable.GetString(27011));
                    text = text.Replace(StringTable.GetString(27014), StringTable.GetString(27025));
                    text = text.Replace(StringTable.GetString(27028), StringTable.GetString(27039));
                    // This pair writes the entry that the else-if test searches for, so wherever
                    // its search string occurs, the output gains this branch's marker.
                    text = text.Replace(StringTable.GetString(27042), StringTable.GetString(26141));
                    text = text.Replace(StringTable.GetString(27053), StringTable.GetString(27064));
                    text = text.Replace(StringTable.GetString(27067), StringTable.GetString(27078));
                    text = text.Replace(StringTable.GetString(27081), StringTable.GetString(23295));
                    // This pair writes the entry required by the first branch's inner test. If the
                    // result were passed to this method again, it would satisfy that inner test,
                    // but the first table still runs only when an outer marker is also present.
                    text = text.Replace(StringTable.GetString(27092), StringTable.GetString(24602));
                    text = text.Replace(StringTable.GetString(27103), StringTable.GetString(23298));
                    text = text.Replace(StringTable.GetString(27114), StringTable.GetString(27125));
                    text = text.Replace(StringTable.GetString(27128), StringTable.GetString(27139));
                    text = text.Replace(StringTable.GetString(27142), StringTable.GetString(27153));
                    // This is the last step. The rewritten string is already in the caller's
                    // variable through ref. An exception from any lookup or Replace in this branch
                    // lands in the empty catch, which keeps the pairs applied so far and skips the
                    // rest.
                    text = text.Replace(StringTable.GetString(27156), StringTable.GetString(5228));
                }
            }
            catch
            {
            }
        }
    }
}
