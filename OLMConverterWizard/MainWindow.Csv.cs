/*
 * Holds two helpers of the main form. One maps a file name and the form's current stepIndex to a
 * display string taken from StringTable; the other flattens a MapiMessage into one comma-separated
 * text row. GetFileTypeLabel depends on the rest of the form only through the stepIndex field,
 * which it reads but never changes. BuildCsvRow reads six message properties in a fixed order and
 * writes each as a double-quoted field followed by a comma, so the order of its blocks sets the
 * column order of its output. Neither method writes to disk or the UI; callers use the returned
 * strings.
 */
namespace OLMConverterWizard {
    using Resources;
    using System;
    using Aspose.Email;
    using Aspose.Email.Mapi;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using System.Security.Cryptography;
    using MailBeeMime = MailBee.Mime;
    public partial class MainWindow:System.Windows.Forms.Form {
        /// <summary>
        /// Picks a label in two stages: first by stepIndex, which selects one of four branch
        /// chains, then by testing the lower-cased file name against a list of suffixes read from
        /// StringTable. Most suffix keys are the same in every chain, but each chain returns its
        /// own set of labels.
        /// </summary>
        private string GetFileTypeLabel(string fileName)
        {
            // The empty default is what the caller gets back when stepIndex is outside 0 to 3 or
            // when no suffix matches, so callers must handle an empty label.
            string text = string.Empty;
            if (stepIndex == 0)
            {
                // Lower-casing the name makes the test case-insensitive only if the table suffixes
                // are stored in lower case; a null fileName throws here whenever stepIndex is 0 to
                // 3. Because this is an else-if chain, the first matching suffix wins, so if one
                // table suffix also ends another, the earlier branch takes it.
                if (fileName.ToLower().EndsWith(StringTable.GetString(22308)))
                {
                    text = StringTable.GetString(21533);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(17960)))
                {
                    text = StringTable.GetString(21568);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22335)))
                {
                    text = StringTable.GetString(21589);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22348)))
                {
                    text = StringTable.GetString(21612);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22361)) || fileName.ToLower().EndsWith(StringTable.GetString(22466)))
                {
                    // Two suffixes share one label here and in the next two branches, and the same
                    // pairings repeat in every step.
                    text = StringTable.GetString(21631);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22382)) || fileName.ToLower().EndsWith(StringTable.GetString(27174)))
                {
                    text = StringTable.GetString(21675);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22399)) || fileName.ToLower().EndsWith(StringTable.GetString(27199)))
                {
                    text = StringTable.GetString(21662);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22427)))
                {
                    text = StringTable.GetString(22416);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22455)))
                {
                    text = StringTable.GetString(22438);
                }
            }
            else if (stepIndex == 1)
            {
                // Step 1 accepts one extra suffix for its first label, and it has one more suffix
                // at the end of its chain that the other steps do not test.
                if (fileName.ToLower().EndsWith(StringTable.GetString(22308)) || fileName.ToLower().EndsWith(StringTable.GetString(44222)))
                {
                    text = StringTable.GetString(21706);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(17960)))
                {
                    text = StringTable.GetString(21743);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22335)))
                {
                    text = StringTable.GetString(21780);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22348)))
                {
                    text = StringTable.GetString(21807);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22361)) || fileName.ToLower().EndsWith(StringTable.GetString(22466)))
                {
                    text = StringTable.GetString(22475);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22382)) || fileName.ToLower().EndsWith(StringTable.GetString(27174)))
                {
                    text = StringTable.GetString(6028);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22399)) || fileName.ToLower().EndsWith(StringTable.GetString(27199)))
                {
                    text = StringTable.GetString(21828);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22427)))
                {
                    text = StringTable.GetString(22508);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22455)))
                {
                    text = StringTable.GetString(22521);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(44233)))
                {
                    // Only step 1 has this branch, so the same file name yields an empty label in
                    // steps 0, 2 and 3.
                    text = StringTable.GetString(44252);
                }
            }
            else if (stepIndex == 2)
            {
                if (fileName.ToLower().EndsWith(StringTable.GetString(22308)))
                {
                    text = StringTable.GetString(22532);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(17960)))
                {
                    text = StringTable.GetString(21884);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22335)))
                {
                    text = StringTable.GetString(21907);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22348)))
                {
                    text = StringTable.GetString(21930);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22361)) || fileName.ToLower().EndsWith(StringTable.GetString(22466)))
                {
                    text = StringTable.GetString(22569);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22382)) || fileName.ToLower().EndsWith(StringTable.GetString(27174)))
                {
                    text = StringTable.GetString(21964);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22399)) || fileName.ToLower().EndsWith(StringTable.GetString(27199)))
                {
                    text = StringTable.GetString(21947);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22427)))
                {
                    text = StringTable.GetString(22606);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22455)))
                {
                    text = StringTable.GetString(22623);
                }
            }
            else if (stepIndex == 3)
            {
                if (fileName.ToLower().EndsWith(StringTable.GetString(22308)))
                {
                    text = StringTable.GetString(21981);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(17960)))
                {
                    text = StringTable.GetString(22022);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22335)))
                {
                    text = StringTable.GetString(22059);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22348)))
                {
                    text = StringTable.GetString(22094);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22361)) || fileName.ToLower().EndsWith(StringTable.GetString(22466)))
                {
                    text = StringTable.GetString(22638);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22382)) || fileName.ToLower().EndsWith(StringTable.GetString(27174)))
                {
                    text = StringTable.GetString(22132);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22399)) || fileName.ToLower().EndsWith(StringTable.GetString(27199)))
                {
                    text = StringTable.GetString(22111);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22427)))
                {
                    text = StringTable.GetString(22675);
                }
                else if (fileName.ToLower().EndsWith(StringTable.GetString(22455)))
                {
                    text = StringTable.GetString(22688);
                }
            }
            return text;
        }
        /// <summary>
        /// Produces one row of six quoted fields: delivery time, subject, body, sender address,
        /// display To and display Cc. Each field is followed by a comma, so the row ends with a
        /// trailing comma and has no line terminator. Example: with subject Hi and every other
        /// property readable, the result is
        /// "&lt;time&gt;","Hi","&lt;body&gt;","&lt;sender&gt;","&lt;to&gt;","&lt;cc&gt;", in that
        /// order.
        /// </summary>
        private string BuildCsvRow(MapiMessage message)
        {
            string text = string.Empty;
            // The quote and comma are kept in locals and converted to strings for each
            // concatenation. Apart from the body replacement below, field values are placed
            // between the quotes exactly as read.
            char c = '"';
            char c2 = ',';
            // If anything escapes the per-field handlers, the outer try returns whatever text has
            // been built so far, so the method does not throw to its caller.
            try
            {
                try
                {
                    // DeliveryTime is formatted with DateTime.ToString(), so the text follows the
                    // current culture's default date and time pattern. If reading the property
                    // throws, the catch below writes an empty quoted field instead.
                    DateTime deliveryTime = message.DeliveryTime;
                    text = text + string.Empty + c.ToString() + deliveryTime.ToString() + c.ToString() + c2.ToString();
                }
                catch
                {
                    // Writing an empty quoted field on failure keeps every later value in its own
                    // column. The same fallback follows each of the six fields.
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
                    // string.Concat treats a null element as empty, so a null Subject gives an
                    // empty quoted field without reaching the catch.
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
                    string body = message.Body;
                    // Every occurrence of one StringTable string in the body is replaced with
                    // another before quoting. A null Body throws NullReferenceException at this
                    // call, so the catch writes an empty field for it.
                    body = body.Replace(StringTable.GetString(26997), StringTable.GetString(44288));
                    text = string.Concat(new string[]
                    {
                        text,
                        c.ToString(),
                        body,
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
                    // SenderEmailAddress, DisplayTo and DisplayCc follow the same pattern: the
                    // value goes between quotes unchanged, null gives an empty field, and an
                    // exception gives the same empty fallback.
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
                    // The Cc field is last but still ends with a comma, so a consumer splitting on
                    // commas sees a seventh, empty column after it.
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
            // After a full run, text holds all six fields. It is never null, because it starts
            // empty and is only ever appended to.
            return text;
        }
    }
}
