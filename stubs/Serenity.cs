// Stand-in for the Serenity namespaces the settings form imports, which no registry here serves;
// nothing from them is called.
namespace Serenity.ComponentModel { }
namespace Serenity.Data { }
namespace Serenity.Web { }
