// Stand-in for the Download and MailChecker namespaces, which the code names only in `using` lines
// (OLMConverterWizard/MainWindow.TreeAndLinks.cs): helpers of the original program that are not in the tree; empty.
namespace Download { }
namespace MailChecker { }
