// Names that some generated wrapper files use for Calrito.Dts and its types, kept so those files
// compile unchanged: "Wrapper." and "MCD." qualify the marshalling structs, "TypeEnum" is the
// type tag, and the three namespaces are only named in using directives.
global using Wrapper = Calrito.Dts;
global using MCD = Calrito.Dts;
global using TypeEnum = Calrito.Dts.MCDObjectType;

namespace Calrito.Mc.Api { }
namespace VDKMapper { }
namespace CSNI { }
