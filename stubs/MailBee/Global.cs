// Stand-in for MailBee.NET's Global (paid library, not served): there is no key here, so the licence key is ignored.
namespace MailBee
{
    public static class Global
    {
        public static string LicenseKey
        {
            set { }
        }
    }
}
