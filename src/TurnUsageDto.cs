/*
 * Carries one turn's token usage: its index, UTC end time, and new and output token counts.
 */
using System;

namespace CcDirector.Gateway.Contracts
{
    public sealed class TurnUsageDto
    {
        public int Index { get; set; }
        public DateTime EndedAtUtc { get; set; }
        public long NewTokens { get; set; }
        public long OutputTokens { get; set; }
    }
}
