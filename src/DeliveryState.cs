/*
 * Delivery-progress values serialize through the generic string-enum converter as the words named
 * beside each member, not as numbers.
 */
using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>How far a delivery got.</summary>
[JsonConverter(typeof(JsonStringEnumConverter<DeliveryState>))]
public enum DeliveryState
{
    [JsonStringEnumMemberName("unknown")] Unknown,
    [JsonStringEnumMemberName("delivering")] Delivering,
    [JsonStringEnumMemberName("delivered")] Delivered,
    /// <summary>
    /// A two-word member written as one hyphenated wire word.
    /// </summary>
    [JsonStringEnumMemberName("not-delivered")] NotDelivered,
    [JsonStringEnumMemberName("unconfirmed")] Unconfirmed,
}
