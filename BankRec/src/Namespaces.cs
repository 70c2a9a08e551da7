// Namespaces that the forms name in using directives and take no member from.
namespace GPConnector { }
namespace BusinessLayer { }
namespace BankRec.RegKey { }
namespace BankRec.Properties { }
