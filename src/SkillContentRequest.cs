using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts
{
    public sealed class SkillContentRequest
    {
        /// <summary>
        /// The source. On a new skill it is what the Id becomes, slugified on the way in,
        /// because the Name a user types is usually a sentence and a sentence is not a directory name.
        /// </summary>
        public string? Id { get; set; }
        /// <summary>
        /// Every field is nullable, so "not sent" stays distinct from "sent empty". For example,
        /// Files is null on a body edit but may be an empty list on an import.
        /// </summary>
        public string? Name { get; set; }
        public string? Summary { get; set; }
        public List<string>? Triggers { get; set; }
        public string? BodyMarkdown { get; set; }

        /// <summary>References, scripts and assets. Present on import, absent on an edit of the body.</summary>
        public List<SkillFileDto>? Files { get; set; }

        public string? License { get; set; }
        public string? Compatibility { get; set; }
        public string? AllowedTools { get; set; }
        public Dictionary<string, string>? Metadata { get; set; }
        public string? AuthoredBy { get; set; }
        public string? ChangeNote { get; set; }
    }

    /// <summary>One reference, script or asset file of a skill.</summary>
    public sealed class SkillFileDto { }
}
