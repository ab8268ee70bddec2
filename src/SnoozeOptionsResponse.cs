using System;

namespace CcDirector.Gateway.Contracts
{
    /// <summary>
    /// The UI offers a fixed choice rather than a free number field.
    /// </summary>
    public sealed class SnoozeOptionsResponse
    {
        /// <summary>
        /// Starts as an empty array, never null, when no presets are given.
        /// </summary>
        public int[] Presets { get; set; } = Array.Empty<int>();
        public int DefaultMinutes { get; set; }
        public int MaxPresets { get; set; }
    }
}
