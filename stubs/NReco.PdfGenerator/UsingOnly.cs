// Stand-in for NReco.PdfGenerator (not served), which the code names only in `using` lines: empty, no type is used.
namespace NReco.PdfGenerator { }
