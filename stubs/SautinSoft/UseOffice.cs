// Stand-in for SautinSoft's UseOffice (paid library driving Microsoft Word, which is not here): InitWord reports
// Word as found (0) so that the export goes on; the conversion itself is the program's own. No serial is checked.
namespace SautinSoft
{
    public class UseOffice
    {
        public string Serial { get; set; }

        public int InitWord()
        {
            return 0;
        }

        public void CloseWord()
        {
        }
    }
}
