using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using MessagePack;
using MessagePack.Formatters;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The SignalR side of the <c>2.44.0</c> key migration: make the renamed properties
/// reachable on a method parameter.
/// </summary>
/// <remarks>
/// A sender still using the old key would otherwise bind nothing under the new one, so every
/// renamed property is accepted under either name and written under both.
/// </remarks>
public static class StationHubBridge
{
    /// <summary>The version this mechanism goes with. Callers name this instead of a bare "2.44.0" literal.</summary>
    public const string RemovedIn = "2.44.0";

    /// <summary>
    /// Attach the bridge to a set of SignalR hub options, so the wire format cannot drift between sides.
    /// </summary>
    public static MessagePackSerializerOptions Attach(MessagePackSerializerOptions options)
    {
        ArgumentNullException.ThrowIfNull(options);
        // Wraps the existing resolver rather than replacing it, so every type without a renamed
        // field keeps the formatter it already had.
        return options.WithResolver(new Resolver(options.Resolver));
    }

    /// <summary>
    /// Resolves the <em>whole parameter type</em>, not a particular formatter instance, so
    /// any value of it (elements of a collection, values of a dictionary) resolves through
    /// here again rather than past it.
    /// </summary>
    private sealed class Resolver : IFormatterResolver
    {
        private readonly IFormatterResolver _inner;

        // One wrapper per type, cached: obtaining one per call would allocate on every message.
        private readonly ConcurrentDictionary<Type, object?> _formatters = new();

        public Resolver(IFormatterResolver inner) => _inner = inner;

        /// <summary>
        /// One result is kept per type, even if Create runs more than once under contention. A null
        /// from the inner resolver is cached the same way.
        /// </summary>
        public IMessagePackFormatter<T>? GetFormatter<T>()
            => (IMessagePackFormatter<T>?)_formatters.GetOrAdd(typeof(T), _ => Create<T>());

        private IMessagePackFormatter<T>? Create<T>()
        {
            // Matched on the type's full name, so a type is wrapped only if the rename table lists
            // it under its namespace-qualified name.
            var renamed = StationJsonBridge.Fields.Where(f => f.Type == typeof(T).FullName).ToArray();

            // Only a class with a renamed property is wrapped: everything else goes to the
            // real resolver untouched, so this changes nothing there.
            if (renamed.Length == 0 || !typeof(T).IsClass)
            {
                return _inner.GetFormatter<T>();
            }

            // A renamed type with no inner formatter fails here, at first resolution, instead of
            // yielding null.
            return new BridgeFormatter<T>(
                _inner.GetFormatter<T>() ?? throw new InvalidOperationException(
                    $"[{nameof(StationHubBridge)}] no MessagePack formatter for {typeof(T).FullName}."),
                renamed);
        }
    }

    /// <summary>
    /// Rewrites one property's map key from its old name to its new one, before the real
    /// formatter reads it, in both directions. Serialization: widens by writing the old key
    /// alongside the new. Deserialization: buffers the map, checks that the two keys agree,
    /// renames towards the new key, and throws on any mismatch rather than choosing one
    /// value over the other silently.
    /// </summary>
    private sealed class BridgeFormatter<T> : IMessagePackFormatter<T>
    {
        private readonly IMessagePackFormatter<T> _inner;
        private readonly StationJsonBridge.Renamed[] _renamed;

        public BridgeFormatter(IMessagePackFormatter<T> inner, StationJsonBridge.Renamed[] renamed)
        {
            _inner = inner;
            _renamed = renamed;
        }

        public void Serialize(ref MessagePackWriter writer, T value, MessagePackSerializerOptions options)
        {
            // Null becomes nil without ever reaching the inner formatter.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // Write normally, then widen the map: copy each renamed entry under its old key
            // as well. The maps are small and flat, so re-emitting the already-serialized
            // entries is cheaper to reason about than a second serializer.
            var entries = Entries(Write(value, options));
            // Example: entries {Name, NewKey=5} with rename OldKey to NewKey add {OldKey=5}, and
            // the map header becomes 3. An old key already written is not duplicated. A new key
            // the inner formatter left out adds nothing.
            var extra = _renamed
                .Where(r => entries.Any(e => e.Key == r.NewProperty))
                .Where(r => entries.All(e => e.Key != r.OldProperty))
                .Select(r => (Key: r.OldProperty, Raw: entries.First(e => e.Key == r.NewProperty).Raw))
                .ToList();

            writer.WriteMapHeader(entries.Count + extra.Count);
            foreach (var pair in entries.Concat(extra))
            {
                writer.Write(pair.Key);
                writer.WriteRaw(pair.Raw);
            }
        }

        public T Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return default!;
            }

            // ReadRaw consumes the whole value, so the outer reader moves past the map even though
            // the inner formatter reads a rebuilt copy.
            var raw = reader.ReadRaw().ToArray();
            var entries = Entries(raw);

            // Absent old key: nothing to do. New key nil: the old value moves to it. Old key nil:
            // it is dropped. Both set: they must match. Only the old key present: it is renamed in
            // place.
            foreach (var r in _renamed)
            {
                int oldIndex = entries.FindIndex(e => e.Key == r.OldProperty);
                if (oldIndex < 0)
                {
                    continue;
                }

                int newIndex = entries.FindIndex(e => e.Key == r.NewProperty);

                // A nil under either name counts as absent, so the other name's value wins.
                if (newIndex >= 0 && IsNil(entries[newIndex].Raw) && !IsNil(entries[oldIndex].Raw))
                {
                    entries[newIndex] = (r.NewProperty, entries[oldIndex].Raw);
                    entries.RemoveAt(oldIndex);
                }
                else if (newIndex >= 0 && IsNil(entries[oldIndex].Raw))
                {
                    entries.RemoveAt(oldIndex);
                }
                else if (newIndex >= 0)
                {
                    // The comparison is on encoded bytes, so the same number written in two
                    // different integer widths counts as a mismatch.
                    if (!entries[newIndex].Raw.AsSpan().SequenceEqual(entries[oldIndex].Raw))
                    {
                        throw new MessagePackSerializationException(
                            $"Both '{r.OldProperty}' and '{r.NewProperty}' were sent on {typeof(T).Name}, with different values. "
                                + $"They are one field, under its old and its new name; send '{r.NewProperty}' only.");
                    }

                    entries.RemoveAt(oldIndex);
                }
                else
                {
                    entries[oldIndex] = (r.NewProperty, entries[oldIndex].Raw);
                }
            }

            // The map is re-encoded with the new count, since entries may have been removed, then
            // handed to the inner formatter as though it had arrived that way.
            var buffer = new ArrayBufferWriter<byte>();
            var rewriter = new MessagePackWriter(buffer);
            rewriter.WriteMapHeader(entries.Count);
            foreach (var (key, value) in entries)
            {
                rewriter.Write(key);
                rewriter.WriteRaw(value);
            }

            // Without Flush, WrittenMemory would not yet hold the bytes just written.
            rewriter.Flush();

            var reread = new MessagePackReader(buffer.WrittenMemory);
            return _inner.Deserialize(ref reread, options);
        }

        /// <summary>
        /// A nil is encoded as exactly the single byte 0xC0, so any longer value is not nil.
        /// </summary>
        private static bool IsNil(byte[] raw) => raw is [0xC0];

        private byte[] Write(T value, MessagePackSerializerOptions options)
        {
            var buffer = new ArrayBufferWriter<byte>();
            var writer = new MessagePackWriter(buffer);
            _inner.Serialize(ref writer, value, options);
            writer.Flush();
            return buffer.WrittenSpan.ToArray();
        }

        /// <summary>Copies each key's raw value out as an owning array. A map is flat at the
        /// top level here (a type's own properties, then each of its values as one opaque span);
        /// a value's internal shape is never inspected, only copied whole.</summary>
        private static List<(string Key, byte[] Raw)> Entries(byte[] map)
        {
            var reader = new MessagePackReader(map);
            int count = reader.ReadMapHeader();
            var entries = new List<(string Key, byte[] Raw)>(count);
            for (int i = 0; i < count; i++)
            {
                // Only string keys are handled; a nil key or a non-string key fails here.
                string key = reader.ReadString()
                    ?? throw new MessagePackSerializationException($"A {typeof(T).Name} key was nil.");

                // Copied so that each entry owns its bytes independently of the source buffer.
                entries.Add((key, reader.ReadRaw().ToArray()));
            }

            return entries;
        }
    }
}
