/*
 * Flattens an Aspose MAPI contact or calendar item into a single line of comma-separated,
 * double-quoted text fields for the MainWindow form. Each method appends fields in a fixed column
 * order. Every property read sits in its own try/catch, so a read that throws still yields an
 * empty quoted column and the columns after it keep their positions. Bare commas add unquoted
 * empty columns for positions the code never fills. The two methods share no state, and neither
 * writes a header or a line ending.
 */
using System;
using System.Windows.Forms;
using Aspose.Email.Mapi;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Builds one contact row of 78 comma-terminated columns. Counting the quoted fields and
        /// bare commas below, the notes are column 78, and the row ends with a trailing comma.
        /// </summary>
        private string exportVContact(MapiContact aspObj)
        {
            // Starts empty and grows by concatenation. The outer catch returns whatever has been
            // appended so far.
            string vCardRecord = string.Empty;
            try
            {
                // A filled column is written as ch + value + ch + ch1. For example, a given name
                // of Ann becomes "Ann", followed by a comma.
                const char ch = '\"';
                const char ch1 = ',';
                try
                {
                    // A null property concatenates as an empty string, giving "",. A null NameInfo
                    // throws instead and falls to the catch below.
                    vCardRecord = vCardRecord + ch + aspObj.NameInfo.DisplayNamePrefix + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.NameInfo.GivenName + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.NameInfo.MiddleName + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.NameInfo.Surname + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.NameInfo.Generation + ch + ch1;
                }
                catch
                {
                    // Writes the same number of empty quoted columns that the try block writes,
                    // keeping later columns aligned.
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }
                try
                {
                    vCardRecord = vCardRecord + ch + aspObj.ProfessionalInfo.CompanyName + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.ProfessionalInfo.DepartmentName + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.ProfessionalInfo.Title + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }

                try
                {
                    // Only the street goes in this column. The two bare commas after it leave the
                    // next two columns empty before the city.
                    vCardRecord = vCardRecord + ch + aspObj.PhysicalAddresses.WorkAddress.Street + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }
                // These are unquoted empty columns, unlike the "" written on a failed read. Both
                // still count as one column each.
                vCardRecord += ch1;
                vCardRecord += ch1;
                try
                {
                    // Columns 12 to 15 hold work city, state or province, postal code and country,
                    // in that order.
                    vCardRecord = vCardRecord + ch + aspObj.PhysicalAddresses.WorkAddress.City + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.PhysicalAddresses.WorkAddress.StateOrProvince + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.PhysicalAddresses.WorkAddress.PostalCode + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.PhysicalAddresses.WorkAddress.Country + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }

                try
                {
                    // The home address repeats the work-address layout: street, two empty columns,
                    // then city, state, postal code and country.
                    vCardRecord = vCardRecord + ch + aspObj.PhysicalAddresses.HomeAddress.Street + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }
                vCardRecord += ch1;
                vCardRecord += ch1;
                try
                {
                    vCardRecord = vCardRecord + ch + aspObj.PhysicalAddresses.HomeAddress.City + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.PhysicalAddresses.HomeAddress.StateOrProvince + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.PhysicalAddresses.HomeAddress.PostalCode + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.PhysicalAddresses.HomeAddress.Country + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }

                // Eight empty columns sit between the home country and the business fax number.
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                try
                {
                    // If reading the fax number throws, the business telephone is also lost,
                    // because both reads share one try block.
                    vCardRecord = vCardRecord + ch + aspObj.ElectronicAddresses.BusinessFax.FaxNumber + ch + ch1;
                    vCardRecord = vCardRecord + ch + aspObj.Telephones.BusinessTelephoneNumber + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + ch + ch1;
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                try
                {
                    // Home, mobile and other telephone numbers each sit between fixed runs of
                    // empty columns that set their positions.
                    vCardRecord = vCardRecord + ch + aspObj.Telephones.HomeTelephoneNumber + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }
                vCardRecord += ch1;
                vCardRecord += ch1;
                try
                {
                    vCardRecord = vCardRecord + ch + aspObj.Telephones.MobileTelephoneNumber + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }
                vCardRecord += ch1;
                try
                {
                    vCardRecord = vCardRecord + ch + aspObj.Telephones.OtherTelephoneNumber + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                // Writes an explicitly quoted empty field rather than a bare comma. It still
                // occupies one column.
                vCardRecord = vCardRecord + ch + "" + ch + ch1;
                try
                {
                    // The value is concatenated through its string conversion. If the read throws,
                    // the fixed date string in the catch is written instead of an empty field.
                    vCardRecord = vCardRecord + ch + aspObj.Events.WeddingAnniversary + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + "01/01/4501 00:00:00" + ch + ch1;
                }
                vCardRecord += ch1;
                vCardRecord += ch1;

                try
                {
                    // Birthday follows the same rule as the anniversary, including the same fixed
                    // fallback string.
                    vCardRecord = vCardRecord + ch + aspObj.Events.Birthday + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + "01/01/4501 00:00:00" + ch + ch1;
                }
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;

                try
                {
                    // Only the first e-mail address is exported. A missing Email1 throws and
                    // yields an empty column.
                    vCardRecord = vCardRecord + ch + aspObj.ElectronicAddresses.Email1.EmailAddress + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }
                // The literal "uwp" is written into every record that reaches this point, followed
                // by an explicitly quoted empty field.
                vCardRecord = vCardRecord + ch + "uwp" + ch + ch1;
                vCardRecord = vCardRecord + ch + "" + ch + ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;

                try
                {
                    // The gender value is written through its string conversion, whatever type
                    // PersonalInfo.Gender has.
                    vCardRecord = vCardRecord + ch + aspObj.PersonalInfo.Gender + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }

                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                vCardRecord += ch1;
                try
                {
                    // This is the last column (78) and ends with a trailing comma like the others.
                    // Its content is not quoted or escaped beyond the surrounding quotes.
                    vCardRecord = vCardRecord + ch + aspObj.PersonalInfo.Notes + ch + ch1;
                }
                catch
                {
                    vCardRecord = vCardRecord + ch + ch + ch1;
                }
            }
            catch
            {
            }

            return vCardRecord;
        }


        /// <summary>
        /// Builds one calendar row of 12 comma-terminated columns, using the same quoting and
        /// fallback scheme as the contact row.
        /// </summary>
        private string exportVCalenderRec(MapiCalendar aspObj)
        {
            string vCalRecord = string.Empty;
            try
            {
                const char ch = '\"';
                const char ch1 = ',';

                try
                {
                    vCalRecord = vCalRecord + ch + aspObj.Subject + ch + ch1;
                }
                catch
                {
                    vCalRecord = vCalRecord + ch + ch + ch1;
                }

                try
                {
                    // Convert.ToDateTime turns whatever StartDate holds into a DateTime. If the
                    // conversion throws, the column is left empty.
                    System.DateTime startDate = System.Convert.ToDateTime(aspObj.StartDate);
                    // Concatenating a DateTime uses its ToString output, so the date format
                    // follows the current culture.
                    vCalRecord = vCalRecord + ch + startDate + ch + ch1;
                }
                catch
                {
                    vCalRecord = vCalRecord + ch + ch + ch1;
                }

                try
                {
                    System.DateTime endDate = System.Convert.ToDateTime(aspObj.EndDate);
                    vCalRecord = vCalRecord + ch + endDate + ch + ch1;
                }
                catch
                {
                    vCalRecord = vCalRecord + ch + ch + ch1;
                }

                try
                {
                    // Concatenating a bool writes True or False.
                    bool allDay = aspObj.IsAllDay;
                    vCalRecord = vCalRecord + ch + allDay + ch + ch1;
                }
                catch
                {
                    vCalRecord = vCalRecord + ch + ch + ch1;
                }

                try
                {
                    bool reminder = aspObj.ReminderSet;
                    // Writes True or False explicitly. This is the same text the all-day column
                    // gets from bool conversion.
                    if (reminder == true)
                    {
                        vCalRecord = vCalRecord + ch + "True" + ch + ch1;
                    }
                    else
                    {
                        vCalRecord = vCalRecord + ch + "False" + ch + ch1;
                    }
                }
                catch
                {
                    vCalRecord = vCalRecord + ch + ch + ch1;
                }

                try
                {
                    // ReminderFileParameter fills column 6 as-is, null becoming empty.
                    string reminderTime = aspObj.ReminderFileParameter;
                    vCalRecord = vCalRecord + ch + reminderTime + ch + ch1;
                }
                catch
                {
                    vCalRecord = vCalRecord + ch + ch + ch1;
                }
                // Columns 7 and 8 are left as unquoted empty columns before the billing
                // information.
                vCalRecord += ch1;
                vCalRecord += ch1;
                try
                {
                    string billingInfo = aspObj.Billing;
                    vCalRecord = vCalRecord + ch + billingInfo + ch + ch1;
                }
                catch
                {
                    vCalRecord = vCalRecord + ch + ch + ch1;
                }

                try
                {
                    // If Categories is not a string[], the as cast yields null and indexing
                    // throws. An empty array also throws. Both cases write an empty column, and
                    // only the first category is exported.
                    string[] categories = aspObj.Categories as string[];
                    vCalRecord = vCalRecord + ch + categories[0] + ch + ch1;
                }
                catch
                {
                    vCalRecord = vCalRecord + ch + ch + ch1;
                }

                try
                {
                    string location = aspObj.Location;
                    vCalRecord = vCalRecord + ch + location + ch + ch1;
                }
                catch
                {
                    vCalRecord = vCalRecord + ch + ch + ch1;
                }

                try
                {
                    string mileage = aspObj.Mileage;
                    // Mileage fills column 12, the last one, which ends with a trailing comma.
                    vCalRecord = vCalRecord + ch + mileage + ch + ch1;
                }
                catch
                {
                    vCalRecord = vCalRecord + ch + ch + ch1;
                }



            }
            catch
            {
            }

            // The returned line has no line terminator. An outer catch returns the partial line.
            return vCalRecord;
        }
    }
}
