// Stand-in for the Download and MailChecker namespaces, which the code names only in `using` lines
// (001_OLMConverterWizard/src/OLMConverter/MainWindow.cs): helpers of the original program that are not in the tree; empty.
namespace Download { }
namespace MailChecker { }
