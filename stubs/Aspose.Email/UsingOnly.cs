// Stand-in for Aspose.Email namespaces that the code names only in `using` lines (paid library, not served): empty.
namespace Aspose.Email.Clients.Pop3 { }
namespace Aspose.Email.Rtf { }
namespace Aspose.Email.Mime { }
namespace Aspose.Email.Tools.Search { }
namespace Aspose.Email.Tools.Verifications { }
