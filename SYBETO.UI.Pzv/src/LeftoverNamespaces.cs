// Namespaces that files of this project import but from which they use no member.
namespace SYBETO.OleDB.DataTools { }
namespace SYBETO.Core { }
namespace SMS.DB { }
namespace HLU { }
namespace SYBETO.UI.Controls.ExplorerControls { }
