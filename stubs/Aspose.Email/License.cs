// Stand-in for Aspose.Email's License (paid library, not served): there is no key here, so SetLicense does nothing.
using System.IO;

namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
        }
    }
}
