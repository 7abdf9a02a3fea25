// Namespaces that the files name in a using but take nothing from; declared so the usings resolve.
namespace PELDALIX.obj { }
namespace PELDALIX.FormA { }
namespace PELDALIX.FormB.IB_A { }
namespace PELDALIX.FormB.IBMatch { }
namespace PELDALIX.FormB.IBTrade { }
namespace PELDALIX.FormB.Ring { }
namespace PELDALIX.FormD { }
namespace PELDALIX.ManagementUI { }
namespace PELDALIX.Nornerex { }
namespace PELDALIX.EE_Logs { }
namespace PELDALIX.Configs { }
namespace PELDALIX.Properties { }
namespace Microsoft.Reporting.WinForms { }
namespace QuickFix.FIX42 { }
namespace QuickFix.FIX44 { }
