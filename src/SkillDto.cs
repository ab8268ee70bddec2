using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts
{
    public sealed class SkillDto
    {
        /// <summary>Slug, lowercase, [a-z0-9-]{1,64}. The on-disk folder name and the wire id.</summary>
        public string Id { get; set; } = "";
        public string Name { get; set; } = "";

        /// <summary>The card line. Not the whole skill sheet.</summary>
        public string Summary { get; set; } = "";

        public List<string> Triggers { get; set; } = new();

        /// <summary>The pushable unit. A client that already holds this hash needs no re-push.</summary>
        public string ContentHash { get; set; } = "";

        public int Version { get; set; }
        /// <summary>
        /// Defaults to true, so a skill sent without this field reads as enabled.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public bool IsBuiltIn { get; set; }
        public DateTime UpdatedUtc { get; set; }
        public bool HasDraft { get; set; }
        public int FileCount { get; set; }

        /// <summary>False for a built-in the operator may disable but may not edit or delete.</summary>
        public bool Editable { get; set; }
    }
}
