// Stands in for Google.Protobuf: the generated code names the Reflection and WellKnownTypes namespaces
// (`using` lines and the `pbr` alias) but uses none of their types, so each holds one empty placeholder.
namespace Google.Protobuf.Reflection
{
	public static class ReflectionPlaceholder { }
}

namespace Google.Protobuf.WellKnownTypes
{
	public static class WellKnownTypesPlaceholder { }
}
