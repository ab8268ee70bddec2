namespace CcDirector.Gateway.Contracts.ApiMode;

using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// Writes a session-state enum as its member name, without a naming policy, and
/// rejects integer values.
/// </summary>
public sealed class SessionEventWordConverter<TEnum>: JsonStringEnumConverter<TEnum> where TEnum: struct, Enum
{
	/// <summary>
	/// Passing no naming policy keeps each member's declared name on the wire, and false for
	/// integer values makes a numeric enum value fail to deserialize.
	/// </summary>
	public SessionEventWordConverter() : base(null, false) {}
}
