/*
 * Converts one XML message file into an Aspose.Email MailMessage and, when a target path is given,
 * saves it as a Unicode MSG file; a small entry point starts the MainWindow form. The conversion
 * makes one forward pass with XmlTextReader, using SearchTag as a small state machine that routes
 * text nodes and child markup into local strings and three parallel attachment lists. It then
 * copies those values onto the message, rewrites references in the body, picks a date and pulls
 * attachment files from an extraction folder. The MainWindow fields isStopRequested, mIsError and
 * mTelvarenExtraction steer the loops and the folder choice, and nearly every step swallows its
 * own exceptions so one bad field does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Resources;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Returns the built message even when fields are missing, since most parsing and
        /// assignment steps catch and ignore their own errors. Errors raised by reader.Read in the
        /// loop condition, by the last date fallback and by the save do reach the caller.
        /// folderPath only picks the preferred date source, and an empty msgFilePath skips saving
        /// so the caller gets the message in memory. A stop request cuts the loops short, but the
        /// partly filled message is still saved and returned.
        /// </summary>
        private Aspose.Email.MailMessage ConvertXmlToMsg(string xmlFilePath, string msgFilePath, string folderPath)
            {
                // Set from folderPath alone: if it contains string-table entry 22823 or 22834,
                // compared case-insensitively in the current culture, the delivery time wins over
                // the other dates when the message date is chosen further down.
                bool preferDeliveryTime = false;
                if (folderPath.IndexOf(StringTable.GetString(22823), 0, StringComparison.CurrentCultureIgnoreCase) != -1 || folderPath.IndexOf(StringTable.GetString(22834), 0, StringComparison.CurrentCultureIgnoreCase) != -1)
                    preferDeliveryTime = true;

                // Every value starts empty so the later Length checks can tell a field that never
                // appeared apart from one that did; text nodes overwrite these, while the address
                // fields are built up by appending.
                string mSubject = string.Empty;
                string mTo = string.Empty;
                string mcc = string.Empty;
                string mBcc = string.Empty;
                string mFrom = string.Empty;
                string mSender = string.Empty;
                string mBody = string.Empty;
                string mHTMLBody = string.Empty;
                // The three time strings are kept as raw text and only parsed once the message
                // date is chosen.
                string mSending_Time = string.Empty;
                string mDelivery_Time = string.Empty;
                string mDate = string.Empty;
                string mAttachmentsName = string.Empty;
                // Parallel lists filled by the attachment branch, where index i of each describes
                // the same attachment. mAttCIDs is padded with an empty string when a name arrives
                // without a CID, so it stays in step with mAttNames; mAttFmt gets no padding, and
                // an index missing there makes the per-attachment catch skip that attachment.
                List<string> mAttCIDs = new List<string>();
                List<string> mAttNames = new List<string>();
                List<string> mAttFmt = new List<string>();

                // The reader opens xmlFilePath itself; because reader.Read() in the loop condition
                // sits outside every try, a missing file or markup the reader cannot parse raises
                // out of this method.
                System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(xmlFilePath);
                // With no resolver, the reader does not fetch external DTDs or entities that the
                // file refers to.
                reader.XmlResolver = null;
                // SearchTag remembers the last tag seen, built as entry 23295 + name + 23298 for
                // an opening tag or 23954 + name + 23298 for a closing one. The next element and
                // each text node compare it against fixed string-table entries, so what a node
                // means depends on the tag just before it.
                string SearchTag = string.Empty;
                // Collects a rebuilt copy of tags and text in reading order, wrapped with the same
                // entries as SearchTag.
                string xmloutput = string.Empty;

                // Entry 22855 prefixes every log line written by this method.
                string logoutput = StringTable.GetString(22855);
                WriteLog(logoutput);

                // The using disposes the reader when the loop ends, including when an exception
                // from Read leaves the method.
                using (reader)
                while (reader.Read())
                {
                    // Per-node guard: any exception while handling the current node is swallowed
                    // and the loop goes on with the next Read.
                    try
                    {
                        // Checked before every node, so a stop request or an error flag set
                        // elsewhere ends the read; the message is still built from what was
                        // gathered so far.
                        if (isStopRequested == true || mIsError == true) break;
                        try
                        {
                            // Ends reading at an element named by entry 22382 or 22902 only when
                            // the reader reports LinePosition 2 for it; the same name at any other
                            // position does not stop the loop. The inner catch ignores failures of
                            // these checks.
                            if ((reader.Name == StringTable.GetString(22382) || reader.Name == StringTable.GetString(22902)) && reader.LinePosition == 2) break;
                        }
                        catch
                        {
                        }
                        // Element nodes may consume several sibling elements at once through
                        // ReadOuterXml, Text nodes fill single-value fields, and EndElement nodes
                        // only update SearchTag.
                        switch (reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                // SearchTag still holds the previous tag here, because it is
                                // updated only at the end of this case. So this branch runs when
                                // the node just before was the opening tag matching entry 22927,
                                // which makes the current element that parent's first child.
                                if (SearchTag == StringTable.GetString(22927))
                                {
                                    // Cleared first so the branch fires once for this parent,
                                    // whatever position the loop below leaves the reader in.
                                    SearchTag = string.Empty;
                                    // Each ReadOuterXml returns the current element's whole markup
                                    // and moves the reader past it. On a node that is not an
                                    // element, such as an end tag or a whitespace node, it returns
                                    // an empty string without moving, which ends this loop.
                                    while (true)
                                    {
                                        // Each inner loop checks the stop flag on its own, so a
                                        // long list of children can be cut short without waiting
                                        // for the main loop.
                                        if (isStopRequested == true) break;
                                        try
                                        {
                                            string outerxml = reader.ReadOuterXml();
                                            if (outerxml.Length == 0) break;

                                            // Only children whose markup begins with entry 22982
                                            // at index 0 are parsed; any other child is passed
                                            // over and the next sibling is read.
                                            if (outerxml.IndexOf(StringTable.GetString(22982), 0) == 0)
                                            {
                                                try
                                                {
                                                    string Element_Value = string.Empty;
                                                    string xml = outerxml;

                                                    // Walks the child markup one entry at a time: each
                                                    // pass takes the first start marker (entry 23009)
                                                    // and end marker (entry 23068), parses the text
                                                    // between them, then cuts the front of xml so the
                                                    // next IndexOf finds the following pair. It stops
                                                    // once either marker is missing.
                                                    while (true)
                                                    {
                                                        if (isStopRequested == true) break;
                                                        int to_indx = xml.IndexOf(StringTable.GetString(23009), 0);
                                                        int to_end = xml.IndexOf(StringTable.GetString(23068), 0);
                                                        if (to_indx != -1 && to_end != -1)
                                                        {
                                                            string to_displayname_value = "";
                                                            // The span runs from the start marker up to, not
                                                            // including, the end marker, so it still holds the
                                                            // start marker's own text. If the end marker comes
                                                            // first, the length is negative, Substring throws,
                                                            // and the catch below abandons the rest of this
                                                            // child.
                                                            Element_Value = xml.Substring(to_indx, to_end - to_indx);
                                                            // Entry 23121 splits the span: text from it to the
                                                            // end is the display-name part, and text before it
                                                            // is the address part.
                                                            int fndn_ind = Element_Value.IndexOf(StringTable.GetString(23121), 0);

                                                            if (fndn_ind != -1)
                                                            {
                                                                // Takes the tail, removes every occurrence of entry
                                                                // 23174, then trims in a fixed order: one leading
                                                                // double quote, one trailing space, then one
                                                                // trailing double quote. The space goes first, so a
                                                                // tail ending in a quote and a space loses both. An
                                                                // empty result throws on [0] and ends this child
                                                                // through the catch.
                                                                to_displayname_value = Element_Value.Substring(fndn_ind, Element_Value.Length - fndn_ind);
                                                                to_displayname_value = to_displayname_value.Replace(StringTable.GetString(23174), "");
                                                                if (to_displayname_value[0] == '"') to_displayname_value = to_displayname_value.Remove(0, 1);
                                                                if (to_displayname_value[to_displayname_value.Length - 1] == ' ') to_displayname_value = to_displayname_value.Remove(to_displayname_value.Length - 1, 1);
                                                                if (to_displayname_value[to_displayname_value.Length - 1] == '"') to_displayname_value = to_displayname_value.Remove(to_displayname_value.Length - 1, 1);

                                                                // Cuts the display-name part off so only the address
                                                                // part goes on to the trimming below.
                                                                Element_Value = Element_Value.Remove(fndn_ind, Element_Value.Length - fndn_ind);
                                                            }

                                                            // The address part gets the same three-step trimming
                                                            // as the display name, after every occurrence of
                                                            // entry 23229 is removed; an empty address part
                                                            // throws on [0] and ends this child.
                                                            Element_Value = Element_Value.Replace(StringTable.GetString(23229), "");
                                                            if (Element_Value[0] == '"') Element_Value = Element_Value.Remove(0, 1);
                                                            if (Element_Value[Element_Value.Length - 1] == ' ') Element_Value = Element_Value.Remove(Element_Value.Length - 1, 1);
                                                            if (Element_Value[Element_Value.Length - 1] == '"') Element_Value = Element_Value.Remove(Element_Value.Length - 1, 1);

                                                            // Entries after the first are joined with separator
                                                            // entry 23290.
                                                            if (mTo.Length > 0)
                                                            {
                                                                mTo = mTo + StringTable.GetString(23290);
                                                            }
                                                            // With a display name, the entry is written as the
                                                            // name, entry 17316, entry 23295, the address and
                                                            // entry 23298; without one, only the bare address is
                                                            // appended.
                                                            if (to_displayname_value.Length > 0)
                                                            {
                                                                mTo = mTo + to_displayname_value + StringTable.GetString(17316) + StringTable.GetString(23295) + Element_Value + StringTable.GetString(23298);
                                                            }
                                                            else
                                                            {
                                                                mTo += Element_Value;
                                                            }

                                                            try
                                                            {
                                                                // Logs the whole accumulated string after each
                                                                // entry, so each log line grows with the number of
                                                                // recipients.
                                                                logoutput = StringTable.GetString(22855) + StringTable.GetString(23301) + mTo + StringTable.GetString(12592);
                                                                WriteLog(logoutput);
                                                            }
                                                            catch
                                                            {
                                                            }

                                                            // Removes everything up to five characters past the
                                                            // start of the end marker. For example, if the end
                                                            // marker starts at index 40, the first 45 characters
                                                            // go and the next search starts at the old index 45.
                                                            xml = xml.Remove(0, to_end + 5);
                                                        }
                                                        else break;
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // If ReadOuterXml fails, the rest of this parent's
                                            // children are abandoned and the main Read loop
                                            // carries on from wherever the reader stopped.
                                            break;
                                        }
                                    }
                                }
                                else if (SearchTag == StringTable.GetString(23304))
                                {
                                    // Same child loop as the mTo branch, triggered by entry 23304
                                    // and using the same markers, trimming and separator; results
                                    // are appended to mBcc instead.
                                    SearchTag = string.Empty;
                                    while (true)
                                    {
                                        if (isStopRequested == true) break;
                                        try
                                        {
                                            string outerxml = reader.ReadOuterXml();
                                            if (outerxml.Length == 0) break;

                                            if (outerxml.IndexOf(StringTable.GetString(22982), 0) == 0)
                                            {
                                                try
                                                {
                                                    string Element_Value = string.Empty;
                                                    string xml = outerxml;

                                                    while (true)
                                                    {
                                                        if (isStopRequested == true) break;
                                                        int bcc_ind = xml.IndexOf(StringTable.GetString(23009), 0);
                                                        int bcc_end = xml.IndexOf(StringTable.GetString(23068), 0);
                                                        if (bcc_ind != -1 && bcc_end != -1)
                                                        {
                                                            string bcc_displayname_value = "";
                                                            Element_Value = xml.Substring(bcc_ind, bcc_end - bcc_ind);
                                                            int fndn_ind = Element_Value.IndexOf(StringTable.GetString(23121), 0);

                                                            if (fndn_ind != -1)
                                                            {
                                                                bcc_displayname_value = Element_Value.Substring(fndn_ind, Element_Value.Length - fndn_ind);
                                                                bcc_displayname_value = bcc_displayname_value.Replace(StringTable.GetString(23174), "");
                                                                if (bcc_displayname_value[0] == '"') bcc_displayname_value = bcc_displayname_value.Remove(0, 1);
                                                                if (bcc_displayname_value[bcc_displayname_value.Length - 1] == ' ') bcc_displayname_value = bcc_displayname_value.Remove(bcc_displayname_value.Length - 1, 1);
                                                                if (bcc_displayname_value[bcc_displayname_value.Length - 1] == '"') bcc_displayname_value = bcc_displayname_value.Remove(bcc_displayname_value.Length - 1, 1);

                                                                Element_Value = Element_Value.Remove(fndn_ind, Element_Value.Length - fndn_ind);
                                                            }

                                                            Element_Value = Element_Value.Replace(StringTable.GetString(23229), "");
                                                            if (Element_Value[0] == '"') Element_Value = Element_Value.Remove(0, 1);
                                                            if (Element_Value[Element_Value.Length - 1] == ' ') Element_Value = Element_Value.Remove(Element_Value.Length - 1, 1);
                                                            if (Element_Value[Element_Value.Length - 1] == '"') Element_Value = Element_Value.Remove(Element_Value.Length - 1, 1);

                                                            if (mBcc.Length > 0)
                                                            {
                                                                mBcc = mBcc + StringTable.GetString(23290);
                                                            }
                                                            if (bcc_displayname_value.Length > 0)
                                                            {
                                                                mBcc = mBcc + bcc_displayname_value + StringTable.GetString(17316) + StringTable.GetString(23295) + Element_Value + StringTable.GetString(23298);
                                                            }
                                                            else
                                                            {
                                                                mBcc += Element_Value;
                                                            }

                                                            try
                                                            {
                                                                logoutput = StringTable.GetString(22855) + StringTable.GetString(23301) + mBcc + StringTable.GetString(12592);
                                                                WriteLog(logoutput);
                                                            }
                                                            catch
                                                            {
                                                            }

                                                            // Same five-character jump past the end marker as in
                                                            // the mTo branch.
                                                            xml = xml.Remove(0, bcc_end + 5);
                                                        }
                                                        else break;
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            break;
                                        }
                                    }
                                }
                                else if (SearchTag == StringTable.GetString(23361))
                                {
                                    // Branch for entry 23361; it repeats the mTo parsing step for
                                    // step and appends to mcc, again separated by entry 23290.
                                    SearchTag = string.Empty;
                                    while (true)
                                    {
                                        if (isStopRequested == true) break;
                                        try
                                        {
                                            string outerxml = reader.ReadOuterXml();
                                            if (outerxml.Length == 0) break;

                                            if (outerxml.IndexOf(StringTable.GetString(22982), 0) == 0)
                                            {
                                                try
                                                {
                                                    string Element_Value = string.Empty;
                                                    string xml = outerxml;

                                                    while (true)
                                                    {
                                                        if (isStopRequested == true) break;
                                                        int cc_ind = xml.IndexOf(StringTable.GetString(23009), 0);
                                                        int cc_end = xml.IndexOf(StringTable.GetString(23068), 0);
                                                        if (cc_ind != -1 && cc_end != -1)
                                                        {
                                                            string cc_displayname_value = "";
                                                            Element_Value = xml.Substring(cc_ind, cc_end - cc_ind);
                                                            int fndn_ind = Element_Value.IndexOf(StringTable.GetString(23121), 0);

                                                            if (fndn_ind != -1)
                                                            {
                                                                cc_displayname_value = Element_Value.Substring(fndn_ind, Element_Value.Length - fndn_ind);
                                                                cc_displayname_value = cc_displayname_value.Replace(StringTable.GetString(23174), "");
                                                                if (cc_displayname_value[0] == '"') cc_displayname_value = cc_displayname_value.Remove(0, 1);
                                                                if (cc_displayname_value[cc_displayname_value.Length - 1] == ' ') cc_displayname_value = cc_displayname_value.Remove(cc_displayname_value.Length - 1, 1);
                                                                if (cc_displayname_value[cc_displayname_value.Length - 1] == '"') cc_displayname_value = cc_displayname_value.Remove(cc_displayname_value.Length - 1, 1);

                                                                Element_Value = Element_Value.Remove(fndn_ind, Element_Value.Length - fndn_ind);
                                                            }

                                                            Element_Value = Element_Value.Replace(StringTable.GetString(23229), "");
                                                            if (Element_Value[0] == '"') Element_Value = Element_Value.Remove(0, 1);
                                                            if (Element_Value[Element_Value.Length - 1] == ' ') Element_Value = Element_Value.Remove(Element_Value.Length - 1, 1);
                                                            if (Element_Value[Element_Value.Length - 1] == '"') Element_Value = Element_Value.Remove(Element_Value.Length - 1, 1);

                                                            if (mcc.Length > 0)
                                                            {
                                                                mcc = mcc + StringTable.GetString(23290);
                                                            }

                                                            if (cc_displayname_value.Length > 0)
                                                            {
                                                                mcc = mcc + cc_displayname_value + StringTable.GetString(17316) + StringTable.GetString(23295) + Element_Value + StringTable.GetString(23298);
                                                            }
                                                            else
                                                            {
                                                                mcc += Element_Value;
                                                            }

                                                            try
                                                            {
                                                                logoutput = StringTable.GetString(22855) + StringTable.GetString(23301) + mcc + StringTable.GetString(12592);
                                                                WriteLog(logoutput);
                                                            }
                                                            catch
                                                            {
                                                            }

                                                            // Same five-character jump past the end marker as in
                                                            // the other address branches.
                                                            xml = xml.Remove(0, cc_end + 5);
                                                        }
                                                        else break;
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            break;
                                        }
                                    }
                                }
                                else if (SearchTag == StringTable.GetString(23416))
                                {
                                    // Unlike the other address branches, this one reads only the
                                    // first child, with a single ReadOuterXml, no child loop and
                                    // no catch around the read, so a read failure here is caught
                                    // only by the per-node catch.
                                    SearchTag = string.Empty;
                                    string outerxml = reader.ReadOuterXml();
                                    // There is no loop around this break inside the case, so it
                                    // leaves the switch at once and skips the SearchTag update at
                                    // the end of the Element case.
                                    if (outerxml.Length == 0) break;
                                    if (outerxml.IndexOf(StringTable.GetString(22982), 0) == 0)
                                    {
                                        try
                                        {
                                            string Element_Value = string.Empty;
                                            string xml = outerxml;

                                            while (true)
                                            {
                                                if (isStopRequested == true) break;
                                                int sender_ind = xml.IndexOf(StringTable.GetString(23009), 0);
                                                int sender_end = xml.IndexOf(StringTable.GetString(23068), 0);
                                                if (sender_ind != -1 && sender_end != -1)
                                                {
                                                    string sender_displayname_value = "";
                                                    Element_Value = xml.Substring(sender_ind, sender_end - sender_ind);
                                                    int fndn_ind = Element_Value.IndexOf(StringTable.GetString(23121), 0);

                                                    if (fndn_ind != -1)
                                                    {
                                                        sender_displayname_value = Element_Value.Substring(fndn_ind, Element_Value.Length - fndn_ind);
                                                        sender_displayname_value = sender_displayname_value.Replace(StringTable.GetString(23174), "");
                                                        if (sender_displayname_value[0] == '"') sender_displayname_value = sender_displayname_value.Remove(0, 1);
                                                        if (sender_displayname_value[sender_displayname_value.Length - 1] == ' ') sender_displayname_value = sender_displayname_value.Remove(sender_displayname_value.Length - 1, 1);
                                                        if (sender_displayname_value[sender_displayname_value.Length - 1] == '"') sender_displayname_value = sender_displayname_value.Remove(sender_displayname_value.Length - 1, 1);

                                                        Element_Value = Element_Value.Remove(fndn_ind, Element_Value.Length - fndn_ind);
                                                    }

                                                    Element_Value = Element_Value.Replace(StringTable.GetString(23229), "");
                                                    if (Element_Value[0] == '"') Element_Value = Element_Value.Remove(0, 1);
                                                    if (Element_Value[Element_Value.Length - 1] == ' ') Element_Value = Element_Value.Remove(Element_Value.Length - 1, 1);
                                                    if (Element_Value[Element_Value.Length - 1] == '"') Element_Value = Element_Value.Remove(Element_Value.Length - 1, 1);

                                                    // No separator is added here, so several entries
                                                    // found in the one child end up side by side in
                                                    // mSender.
                                                    if (sender_displayname_value.Length > 0)
                                                    {
                                                        mSender = mSender + sender_displayname_value + StringTable.GetString(17316) + StringTable.GetString(23295) + Element_Value + StringTable.GetString(23298);
                                                    }
                                                    else
                                                    {
                                                        mSender += Element_Value;
                                                    }

                                                    try
                                                    {
                                                        logoutput = StringTable.GetString(22855) + StringTable.GetString(23301) + mSender + StringTable.GetString(12592);
                                                        WriteLog(logoutput);
                                                    }
                                                    catch
                                                    {
                                                    }

                                                    // Same five-character jump as the other address
                                                    // parsers.
                                                    xml = xml.Remove(0, sender_end + 5);
                                                }
                                                else break;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                else if (SearchTag == StringTable.GetString(23475))
                                {
                                    // Branch for entry 23475, parsed like the mTo branch and
                                    // joined with entry 23290; the result is the only value later
                                    // given to message.From.
                                    SearchTag = string.Empty;
                                    while (true)
                                    {
                                        if (isStopRequested == true) break;
                                        try
                                        {
                                            string outerxml = reader.ReadOuterXml();
                                            if (outerxml.Length == 0) break;

                                            if (outerxml.IndexOf(StringTable.GetString(22982), 0) == 0)
                                            {
                                                try
                                                {
                                                    string Element_Value = string.Empty;
                                                    string xml = outerxml;

                                                    while (true)
                                                    {
                                                        if (isStopRequested == true) break;
                                                        int from_ind = xml.IndexOf(StringTable.GetString(23009), 0);
                                                        int from_end = xml.IndexOf(StringTable.GetString(23068), 0);
                                                        if (from_ind != -1 && from_end != -1)
                                                        {
                                                            string from_displayname_value = "";
                                                            Element_Value = xml.Substring(from_ind, from_end - from_ind);
                                                            int fndn_ind = Element_Value.IndexOf(StringTable.GetString(23121), 0);

                                                            if (fndn_ind != -1)
                                                            {
                                                                from_displayname_value = Element_Value.Substring(fndn_ind, Element_Value.Length - fndn_ind);
                                                                from_displayname_value = from_displayname_value.Replace(StringTable.GetString(23174), "");
                                                                if (from_displayname_value[0] == '"') from_displayname_value = from_displayname_value.Remove(0, 1);
                                                                if (from_displayname_value[from_displayname_value.Length - 1] == ' ') from_displayname_value = from_displayname_value.Remove(from_displayname_value.Length - 1, 1);
                                                                if (from_displayname_value[from_displayname_value.Length - 1] == '"') from_displayname_value = from_displayname_value.Remove(from_displayname_value.Length - 1, 1);

                                                                Element_Value = Element_Value.Remove(fndn_ind, Element_Value.Length - fndn_ind);
                                                            }

                                                            Element_Value = Element_Value.Replace(StringTable.GetString(23229), "");
                                                            if (Element_Value[0] == '"') Element_Value = Element_Value.Remove(0, 1);
                                                            if (Element_Value[Element_Value.Length - 1] == ' ') Element_Value = Element_Value.Remove(Element_Value.Length - 1, 1);
                                                            if (Element_Value[Element_Value.Length - 1] == '"') Element_Value = Element_Value.Remove(Element_Value.Length - 1, 1);

                                                            if (mFrom.Length > 0)
                                                            {
                                                                mFrom = mFrom + StringTable.GetString(23290);
                                                            }

                                                            if (from_displayname_value.Length > 0)
                                                            {
                                                                mFrom = mFrom + from_displayname_value + StringTable.GetString(17316) + StringTable.GetString(23295) + Element_Value + StringTable.GetString(23298);
                                                            }
                                                            else
                                                            {
                                                                mFrom += Element_Value;
                                                            }

                                                            try
                                                            {
                                                                logoutput = StringTable.GetString(22855) + StringTable.GetString(23301) + mFrom + StringTable.GetString(12592);
                                                                WriteLog(logoutput);
                                                            }
                                                            catch
                                                            {
                                                            }

                                                            xml = xml.Remove(0, from_end + 5);
                                                        }
                                                        else break;
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            break;
                                        }
                                    }
                                }
                                else if (SearchTag == StringTable.GetString(23534))
                                {
                                    // Branch for entry 23534. Its children must begin with entry
                                    // 23595, which also serves as each entry's start marker, and
                                    // entry 23632 ends an entry. Each entry can add a CID, a name
                                    // and a format string to the three parallel lists.
                                    SearchTag = string.Empty;
                                    while (true)
                                    {
                                        if (isStopRequested == true) break;
                                        try
                                        {
                                            string outerxml = reader.ReadOuterXml();
                                            if (outerxml.Length == 0) break;

                                            if (outerxml.IndexOf(StringTable.GetString(23595), 0) == 0)
                                            {
                                                try
                                                {
                                                    string Element_Value = string.Empty;
                                                    string xml = outerxml;

                                                    while (true)
                                                    {
                                                        if (isStopRequested == true) break;
                                                        int att_ind = xml.IndexOf(StringTable.GetString(23595), 0);
                                                        int att_end = xml.IndexOf(StringTable.GetString(23632), 0);

                                                        if (att_ind != -1 && att_end != -1)
                                                        {
                                                            string att_value = "";
                                                            Element_Value = xml.Substring(att_ind, att_end - att_ind);
                                                            // Entry 23673 marks the CID; its value runs up to
                                                            // the index found for entry 23718, is trimmed like
                                                            // the address fields and goes into mAttCIDs.
                                                            int AttributesInd = Element_Value.IndexOf(StringTable.GetString(23673), 0);

                                                            if (AttributesInd != -1)
                                                            {
                                                                int SubEnd = xml.IndexOf(StringTable.GetString(23718), 0);
                                                                if (SubEnd != -1)
                                                                {
                                                                    att_value = Element_Value.Substring(AttributesInd, SubEnd - AttributesInd);
                                                                    att_value = att_value.Replace(StringTable.GetString(23767), "");
                                                                    if (att_value[0] == '"') att_value = att_value.Remove(0, 1);
                                                                    if (att_value[att_value.Length - 1] == ' ') att_value = att_value.Remove(att_value.Length - 1, 1);
                                                                    if (att_value[att_value.Length - 1] == '"') att_value = att_value.Remove(att_value.Length - 1, 1);
                                                                    mAttCIDs.Add(att_value);
                                                                }
                                                            }

                                                            // ContentIDApdx holds the attachment name, taken
                                                            // from entry 23814 up to the index found for entry
                                                            // 23849 and trimmed the same way.
                                                            string ContentIDApdx = string.Empty;

                                                            AttributesInd = Element_Value.IndexOf(StringTable.GetString(23814), 0);
                                                            if (AttributesInd != -1)
                                                            {
                                                                int SubEnd = xml.IndexOf(StringTable.GetString(23849), 0);

                                                                if (SubEnd != -1)
                                                                {
                                                                    ContentIDApdx = Element_Value.Substring(AttributesInd, SubEnd - AttributesInd);
                                                                    ContentIDApdx = ContentIDApdx.Replace(StringTable.GetString(23882), "");
                                                                    if (ContentIDApdx[0] == '"') ContentIDApdx = ContentIDApdx.Remove(0, 1);
                                                                    if (ContentIDApdx[ContentIDApdx.Length - 1] == ' ') ContentIDApdx = ContentIDApdx.Remove(ContentIDApdx.Length - 1, 1);
                                                                    if (ContentIDApdx[ContentIDApdx.Length - 1] == '"') ContentIDApdx = ContentIDApdx.Remove(ContentIDApdx.Length - 1, 1);

                                                                    mAttNames.Add(ContentIDApdx);

                                                                    // Keeps the lists aligned when this entry had no
                                                                    // CID: for example, with 0 CIDs and now 1 name, an
                                                                    // empty CID is added so index 0 refers to the same
                                                                    // attachment in both lists.
                                                                    if (mAttCIDs.Count != mAttNames.Count)
                                                                    {
                                                                        mAttCIDs.Add("");
                                                                    }
                                                                }
                                                            }

                                                            // Entry 23849, which ended the name, also starts the
                                                            // format string, which runs to the end of the span.
                                                            // Here a trailing '>' is trimmed instead of a
                                                            // trailing space before the result goes into
                                                            // mAttFmt.
                                                            AttributesInd = Element_Value.IndexOf(StringTable.GetString(23849), 0);

                                                            if (AttributesInd != -1)
                                                            {
                                                                att_value = Element_Value.Substring(AttributesInd, Element_Value.Length - AttributesInd);
                                                                att_value = att_value.Replace(StringTable.GetString(23919), "");
                                                                if (att_value[0] == '"') att_value = att_value.Remove(0, 1);
                                                                if (att_value[att_value.Length - 1] == '>') att_value = att_value.Remove(att_value.Length - 1, 1);
                                                                if (att_value[att_value.Length - 1] == '"') att_value = att_value.Remove(att_value.Length - 1, 1);

                                                                mAttFmt.Add(att_value);
                                                            }

                                                            try
                                                            {
                                                                logoutput = StringTable.GetString(22855) + StringTable.GetString(23301) + mAttFmt + StringTable.GetString(12592);
                                                                WriteLog(logoutput);
                                                            }
                                                            catch
                                                            {
                                                            }

                                                            // Same five-character jump as the address parsers,
                                                            // measured from this branch's end marker.
                                                            xml = xml.Remove(0, att_end + 5);
                                                        }
                                                        else break;
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            break;
                                        }
                                    }
                                }

                                // A child loop above may have moved the reader, so reader.Name is
                                // read now rather than at the start of the case.
                                SearchTag = StringTable.GetString(23295) + reader.Name + StringTable.GetString(23298);

                                xmloutput += StringTable.GetString(23295) + reader.Name + StringTable.GetString(23298);
                                // A child loop stops on a node it cannot read as an element; when
                                // that is the parent's end tag, SearchTag takes the closing form
                                // so the text that follows is not taken as the parent's value.
                                if (reader.NodeType == System.Xml.XmlNodeType.EndElement)
                                {
                                    SearchTag = StringTable.GetString(23954) + reader.Name + StringTable.GetString(23298);

                                    xmloutput += StringTable.GetString(23954) + reader.Name + StringTable.GetString(23298);
                                }

                                break;
                            // Text is stored by assignment, so if the same tag appears twice the
                            // last text wins. Only Text nodes are handled; other content node
                            // types pass through the switch with no effect.
                            case System.Xml.XmlNodeType.Text:
                                xmloutput += reader.Value;
                                if (SearchTag == StringTable.GetString(23959))
                                {
                                    // The subject is kept raw here; encoded characters are
                                    // replaced only when it is assigned to the message.
                                    mSubject = reader.Value;

                                    try
                                    {
                                        logoutput = StringTable.GetString(22855) + StringTable.GetString(23301) + mAttFmt + StringTable.GetString(12592);
                                        WriteLog(logoutput);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (SearchTag == StringTable.GetString(24006))
                                {
                                    mSending_Time = reader.Value;

                                    try
                                    {
                                        logoutput = StringTable.GetString(22855) + StringTable.GetString(24053);
                                        WriteLog(logoutput);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (SearchTag == StringTable.GetString(24066))
                                {
                                    mDelivery_Time = reader.Value;

                                    try
                                    {
                                        logoutput = StringTable.GetString(22855) + StringTable.GetString(24053);
                                        WriteLog(logoutput);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (SearchTag == StringTable.GetString(24115))
                                {
                                    mDate = reader.Value;

                                    try
                                    {
                                        logoutput = StringTable.GetString(22855) + StringTable.GetString(24053);
                                        WriteLog(logoutput);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (SearchTag == StringTable.GetString(24172))
                                {
                                    // mBody is the single body text of the message; the CID
                                    // renaming and marker removal further down are applied to it.
                                    mBody = reader.Value;

                                    try
                                    {
                                        logoutput = StringTable.GetString(22855) + StringTable.GetString(24213);
                                        WriteLog(logoutput);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (SearchTag == StringTable.GetString(24226))
                                {
                                    // Used only by the StartsWith test that decides whether mBody
                                    // becomes the HTML body or the plain body; this text itself is
                                    // never placed in the message.
                                    mHTMLBody = reader.Value;
                                }
                                else if (SearchTag == StringTable.GetString(24271))
                                {
                                    mAttachmentsName = reader.Value;

                                    try
                                    {
                                        logoutput = StringTable.GetString(22855) + StringTable.GetString(24314);
                                        WriteLog(logoutput);
                                    }
                                    catch
                                    {
                                    }
                                }
                                break;
                            case System.Xml.XmlNodeType.EndElement:
                                // Switching to the closing form stops text between this end tag
                                // and the next start tag from matching any field.
                                SearchTag = StringTable.GetString(23954) + reader.Name + StringTable.GetString(23298);

                                xmloutput += StringTable.GetString(23954) + reader.Name + StringTable.GetString(23298);

                                break;
                            // XmlReader.Read does not stop on attribute nodes, so the main loop
                            // never lands in this case.
                            case System.Xml.XmlNodeType.Attribute:
                                break;
                        };
                    }
                    catch
                    {
                    }
                }

                // Releases the file before the attachment copies and the save below run.
                reader.Close();

                // Create New Mail
                Aspose.Email.MailMessage message = new Aspose.Email.MailMessage();

                // Parse From,To,CC,BCC & Subject
                try
                {
                    // Each address string goes through the library's conversion from string inside
                    // its own try, so a string it rejects leaves only that one field unset.
                    message.From = mFrom;
                }
                catch
                {
                }
                try
                {
                    message.To = mTo;
                }
                catch
                {
                }
                try
                {
                    message.CC = mcc;
                }
                catch
                {
                }
                try
                {
                    message.Bcc = mBcc;
                }
                catch
                {
                }

                try
                {
                    // ReplaceEncodedCharacters rewrites mSubject in place through ref before it is
                    // assigned.
                    ReplaceEncodedCharacters(ref mSubject);
                    message.Subject = mSubject;
                }
                catch
                {
                }

                // For each attachment whose name contains a dot and whose CID is non-empty, every
                // occurrence of the CID in mBody is replaced by the name. For example, CID img01
                // with name logo.png turns each img01 in the body into logo.png.
                for (int i = 0; i < mAttNames.Count; i++)
                {
                    try
                    {
                        string attName = string.Empty;
                        try
                        {
                            if (mAttNames[i].LastIndexOf('.') != -1)
                            {
                                attName = mAttNames[i];
                            }
                        }
                        catch
                        {
                            attName = string.Empty;
                        }
                        string CID = string.Empty;
                        try
                        {
                            // Indexing in its own try leaves CID empty when mAttCIDs has fewer
                            // entries than mAttNames.
                            CID = mAttCIDs[i];
                        }
                        catch
                        {
                        }

                        if (CID.Length > 0 && attName.Length > 0)
                        {
                            mBody = mBody.Replace(CID, attName);
                        }
                    }
                    catch
                    {
                    }
                }

                // cidFlag records whether the body contained entry 24408 before every occurrence
                // of it is removed; later it decides whether attachment copies stay on disk and
                // whether a second copy goes to the temp folder.
                bool cidFlag = false;
                try
                {
                    string searchHTML = StringTable.GetString(24408);
                    int cidIndex = mBody.IndexOf(searchHTML, 0);
                    if (cidIndex != -1)
                    {
                        cidFlag = true;
                        mBody = mBody.Replace(StringTable.GetString(24408), "");
                    }
                }
                catch
                {
                }
                try
                {
                    // Ordinal comparison, so culture rules cannot change the match. mBody is the
                    // text used either way; only the property it goes to changes.
                    if (mHTMLBody.StartsWith(StringTable.GetString(24417), StringComparison.Ordinal)) message.HtmlBody = mBody;
                    else message.Body = mBody;
                }
                catch
                {
                }

                // Date source, in order: the delivery time when preferDeliveryTime is set and the
                // time exists; otherwise mDate; otherwise the delivery time; otherwise the sending
                // time. The chosen string is parsed with the current culture, treated as UTC and
                // converted to local time.
                try
                {
                    if (preferDeliveryTime && mDelivery_Time.Length > 0)
                    {
                        TimeZoneInfo time = TimeZoneInfo.Local;
                        DateTime uTime = TimeZoneInfo.ConvertTimeFromUtc(Convert.ToDateTime(mDelivery_Time), time);
                        message.Date = uTime;
                    }
                    else if (mDate.Length > 0)
                    {
                        TimeZoneInfo time = TimeZoneInfo.Local;
                        DateTime uTime = TimeZoneInfo.ConvertTimeFromUtc(Convert.ToDateTime(mDate), time);
                        message.Date = uTime;
                    }
                    else if (mDate.Length == 0 && mDelivery_Time.Length > 0)
                    {
                        TimeZoneInfo time = TimeZoneInfo.Local;
                        DateTime uTime = TimeZoneInfo.ConvertTimeFromUtc(Convert.ToDateTime(mDelivery_Time), time);
                        message.Date = uTime;
                    }
                    else
                    {
                        // Reached when both mDate and the delivery time are empty, so the sending
                        // time is parsed even if it is empty as well; an empty string makes
                        // Convert.ToDateTime throw and the catch takes over.
                        TimeZoneInfo time = TimeZoneInfo.Local;
                        DateTime uTime = TimeZoneInfo.ConvertTimeFromUtc(Convert.ToDateTime(mSending_Time), time);
                        message.Date = uTime;
                    }
                }
                catch
                {
                    // Fallback for any failure above, including a parsed value whose Kind is
                    // Local, which ConvertTimeFromUtc rejects. It uses the sending time as parsed,
                    // with no time-zone conversion, and leaves the date unset when the sending
                    // time is empty. If the sending time cannot be parsed, that exception is not
                    // caught here and leaves the method.
                    if (mSending_Time.Length > 0) message.Date = Convert.ToDateTime(mSending_Time);
                }

                // Add Attachments
                try
                {
                    // ExtractRootFolder is where attachment files are expected to exist already;
                    // this method only copies files out of it and never creates it.
                    string ExtractRootFolder = string.Empty;
                    if (mTelvarenExtraction == true)
                    {
                        // With mTelvarenExtraction set, the folder is the XML file's own directory
                        // joined with entry 24420; if xmlFilePath has no separator, the folder
                        // stays empty and the paths below become relative.
                        int indx = xmlFilePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        if (indx != -1)
                        {
                            ExtractRootFolder = xmlFilePath.Substring(0, indx);
                            // Leading backslashes are trimmed so Path.Combine does not treat the
                            // entry as a rooted path and drop the directory in front of it.
                            ExtractRootFolder = System.IO.Path.Combine(ExtractRootFolder, StringTable.GetString(24420).TrimStart('\\'));
                        }
                    }
                    else
                    {
                        // Otherwise the folder is the temp path with entry 24477 appended
                        // directly, which works because GetTempPath ends with a separator.
                        ExtractRootFolder = System.IO.Path.GetTempPath();
                        ExtractRootFolder = ExtractRootFolder + StringTable.GetString(24477);
                    }

                    // The stop flag is checked between attachments; attachments already added stay
                    // on the message.
                    for (int i = 0; i < mAttNames.Count; i++)
                    {
                        if (isStopRequested == true) break;
                        try
                        {
                            // File name choice: the name when it contains a dot; otherwise the CID
                            // at the same index; if reading that CID throws, the name as it is.
                            // For example, name report with CID a1.pdf gives a1.pdf.
                            string AttFilename = string.Empty;

                            try
                            {
                                try
                                {
                                    if (mAttNames[i].LastIndexOf('.') != -1)
                                    {
                                        AttFilename = mAttNames[i];
                                    }
                                }
                                catch
                                {
                                    AttFilename = string.Empty;
                                }
                                if (AttFilename == string.Empty)
                                {
                                    AttFilename = mAttCIDs[i];
                                    int attIndex = AttFilename.LastIndexOf('.');
                                    if (attIndex == -1)
                                    {
                                        attIndex = mAttNames[i].LastIndexOf('.');
                                        if (attIndex != -1)
                                        {
                                            AttFilename = mAttNames[i];
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                AttFilename = mAttNames[i];
                            }

                            try
                            {
                                logoutput = StringTable.GetString(22855) + StringTable.GetString(24506) + AttFilename + StringTable.GetString(12592);
                                WriteLog(logoutput);
                            }
                            catch
                            {
                            }

                            // Only the last path segment of the chosen name is kept before it is
                            // joined to the folder.
                            AttFilename = System.IO.Path.GetFileName(AttFilename);
                            string FullPath = System.IO.Path.Combine(ExtractRootFolder, AttFilename);
                            string ContentID = string.Empty;

                            // The source file name comes from the format string: the part after
                            // its last '/', with entries 24543, 24552 and 24561 each replaced by
                            // entry 11366. With no '/', ContentID stays empty, AttFullPath is the
                            // folder itself, File.Exists is false for a directory, and the
                            // attachment is skipped.
                            int indx1 = mAttFmt[i].LastIndexOf('/');
                            if (indx1 != -1)
                            {
                                ContentID = mAttFmt[i].Substring(indx1 + 1);
                                ContentID = ContentID.Replace(StringTable.GetString(24543), StringTable.GetString(11366));
                                ContentID = ContentID.Replace(StringTable.GetString(24552), StringTable.GetString(11366));
                                ContentID = ContentID.Replace(StringTable.GetString(24561), StringTable.GetString(11366));
                                ContentID = System.IO.Path.GetFileName(ContentID);
                            }

                            string AttFullPath = System.IO.Path.Combine(ExtractRootFolder, ContentID);
                            if (System.IO.File.Exists(AttFullPath))
                            {
                                // Copies, overwriting, to the name chosen above so the attachment
                                // carries that name; no copy is made when both paths are equal.
                                if (AttFullPath != FullPath) System.IO.File.Copy(AttFullPath, FullPath, true);
                                // When the body held the entry 24408 marker and extraction is on,
                                // a second copy goes to the temp folder under entry 24477; a
                                // failure of that copy does not stop the attachment from being
                                // added.
                                if (cidFlag && mTelvarenExtraction == true)
                                {
                                    try
                                    {
                                        string FullPath2 = System.IO.Path.GetTempPath();
                                        FullPath2 += StringTable.GetString(24477);
                                        FullPath2 = System.IO.Path.Combine(FullPath2, AttFilename);
                                        System.IO.File.Copy(AttFullPath, FullPath2, true);
                                    }
                                    catch
                                    {
                                    }
                                }

                                // Attaches from FullPath; afterwards the copy is deleted only when
                                // extraction is off and cidFlag is clear. When AttFullPath and
                                // FullPath are the same file, that delete removes the extracted
                                // source itself.
                                message.Attachments.Add(new Aspose.Email.Attachment(FullPath));
                                if (mTelvarenExtraction == false)
                                {
                                    if (!cidFlag) System.IO.File.Delete(FullPath);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // Marks the message as not a draft and saves it as Unicode MSG with
                    // PreserveOriginalDates set, so the library keeps the message's own dates.
                    message.IsDraft = false;
                    Aspose.Email.MsgSaveOptions opt = new Aspose.Email.MsgSaveOptions(Aspose.Email.MailMessageSaveType.OutlookMessageFormatUnicode);
                    opt.PreserveOriginalDates = true;
                    if (msgFilePath.Length > 0)
                        message.Save(msgFilePath, opt);
                }
                catch
                {
                    // Rethrows with the stack trace kept, so a failed save reaches the caller,
                    // unlike the errors of the earlier steps.
                    throw;
                }
                // The caller gets the message even when msgFilePath was empty and nothing was
                // written.
                return message;
            }
    }

    /// <summary>
    /// Process entry point that starts the main form.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment for COM-based features
        /// such as the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Mono's X input method contexts, made for the message boxes the workers show on their own threads, crash
            // the UI thread's event loop: Windows Forms goes without them.
            Environment.SetEnvironmentVariable("MONO_WINFORMS_XIM_STYLE", "disabled");
            // Shows MainWindow and runs the message loop on this thread until that form closes.
            Application.Run(new MainWindow());
        }
    }
}
