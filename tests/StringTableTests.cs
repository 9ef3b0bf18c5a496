using Xunit;

namespace OLMConverterWizard.Tests
{
    public class StringTableTests
    {
        [Fact]
        public void ReadsShortAndLongEntriesOfTheBuiltTable()
        {
            // Strings the OLM reader compares with real data, one-byte length prefixes.
            Assert.Equal("<OPFMessageCopySubject>", UI.Text(23959));
            Assert.Equal("OPFContactEmailAddressAddress", UI.Text(23009));
            Assert.Equal(".olm", UI.Text(27987));
            // The separator entry, written escaped in the text file.
            Assert.Equal("\\", UI.Text(3015));
            // An entry of more than 127 bytes, read through the two-byte length prefix, ends where it should.
            string message = UI.Text(19913);
            Assert.Equal(809, message.Length);
            Assert.DoesNotContain('\0', message);
        }
    }
}
