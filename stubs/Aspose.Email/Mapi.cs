// Stand-in for Aspose.Email's MapiMessage, MapiContact and MapiCalendar (paid library, not served):
// plain data classes holding the properties the code reads (FromMailMessage also keeps the message it was made from).
using System;

namespace Aspose.Email.Mapi
{
    public class MapiMessage
    {
        public DateTime DeliveryTime { get; set; }
        public string Subject { get; set; } = string.Empty;
        public string Body { get; set; } = string.Empty;
        public string SenderEmailAddress { get; set; } = string.Empty;
        public string DisplayTo { get; set; } = string.Empty;
        public string DisplayCc { get; set; } = string.Empty;

        // The message it was made from: the PST stand-in writes it as .msg.
        internal MailMessage Source { get; private set; }

        public static MapiMessage FromMailMessage(MailMessage message)
        {
            return new MapiMessage { Subject = message.Subject, Source = message };
        }
    }

    public class MapiCalendar
    {
        public string Subject { get; set; } = string.Empty;
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsAllDay { get; set; }
        public bool ReminderSet { get; set; }
        public string ReminderFileParameter { get; set; } = string.Empty;
        public string Billing { get; set; } = string.Empty;
        public string[] Categories { get; set; } = new string[0];
        public string Location { get; set; } = string.Empty;
        public string Mileage { get; set; } = string.Empty;
    }

    public class MapiContact
    {
        public MapiContactNamePropertySet NameInfo { get; set; } = new MapiContactNamePropertySet();
        public MapiContactProfessionalPropertySet ProfessionalInfo { get; set; } = new MapiContactProfessionalPropertySet();
        public MapiContactPhysicalAddressPropertySet PhysicalAddresses { get; set; } = new MapiContactPhysicalAddressPropertySet();
        public MapiContactElectronicAddressPropertySet ElectronicAddresses { get; set; } = new MapiContactElectronicAddressPropertySet();
        public MapiContactTelephonePropertySet Telephones { get; set; } = new MapiContactTelephonePropertySet();
        public MapiContactEventPropertySet Events { get; set; } = new MapiContactEventPropertySet();
        public MapiContactPersonalInfoPropertySet PersonalInfo { get; set; } = new MapiContactPersonalInfoPropertySet();
    }

    public class MapiContactNamePropertySet
    {
        public string DisplayNamePrefix { get; set; } = string.Empty;
        public string GivenName { get; set; } = string.Empty;
        public string MiddleName { get; set; } = string.Empty;
        public string Surname { get; set; } = string.Empty;
        public string Generation { get; set; } = string.Empty;
    }

    public class MapiContactProfessionalPropertySet
    {
        public string CompanyName { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
    }

    public class MapiContactPhysicalAddressPropertySet
    {
        public MapiContactPhysicalAddress WorkAddress { get; set; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress HomeAddress { get; set; } = new MapiContactPhysicalAddress();
    }

    public class MapiContactPhysicalAddress
    {
        public string Street { get; set; } = string.Empty;
        public string City { get; set; } = string.Empty;
        public string StateOrProvince { get; set; } = string.Empty;
        public string PostalCode { get; set; } = string.Empty;
        public string Country { get; set; } = string.Empty;
    }

    public class MapiContactElectronicAddressPropertySet
    {
        public MapiContactElectronicAddress Email1 { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress BusinessFax { get; set; } = new MapiContactElectronicAddress();
    }

    public class MapiContactElectronicAddress
    {
        public string EmailAddress { get; set; } = string.Empty;
        public string FaxNumber { get; set; } = string.Empty;
    }

    public class MapiContactTelephonePropertySet
    {
        public string BusinessTelephoneNumber { get; set; } = string.Empty;
        public string HomeTelephoneNumber { get; set; } = string.Empty;
        public string MobileTelephoneNumber { get; set; } = string.Empty;
        public string OtherTelephoneNumber { get; set; } = string.Empty;
    }

    public class MapiContactEventPropertySet
    {
        public DateTime WeddingAnniversary { get; set; }
        public DateTime Birthday { get; set; }
    }

    public enum MapiContactGender
    {
        Unspecified = 0,
        Female = 1,
        Male = 2
    }

    public class MapiContactPersonalInfoPropertySet
    {
        public MapiContactGender Gender { get; set; }
        public string Notes { get; set; } = string.Empty;
    }
}
