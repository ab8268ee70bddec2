namespace CcDirector.Gateway.Contracts
{
    /// <summary>
    /// Starts one account-change card (§4.5.2) for an account on a machine. The card follows
    /// its own entry id until it concludes.
    /// </summary>
    public sealed class LicenseStartSignInRequest
    {
        public string AccountEmail { get; set; } = "";
        public string MachineId    { get; set; } = "";
    }

    public sealed class LicenseSignInStartedResponse
    {
        /// <summary>
        /// The same id later seen on LicenseSignInRequest and LicenseSignInResult.
        /// </summary>
        public string                   SignInId     { get; set; } = "";
        public string                   AccountEmail { get; set; } = "";
        /// <summary>
        /// The machine the card is about, the one that will receive the sign-in.
        /// </summary>
        public LicenseMachineRefDto     Machine      { get; set; } = new LicenseMachineRefDto();
        public string                   Text         { get; set; } = "";
        /// <summary>The sign-in-request entry that opens the card (§14).</summary>
        public LicenseLogEntryDto       Entry        { get; set; } = new LicenseLogEntryDto();
    }

    /// <summary>An unconcluded card for the recent list (§3.4): this account has one in flight.</summary>
    public sealed class LicenseSignInInProgressDto
    {
        public string  SignInId     { get; set; } = "";
        public string  AccountEmail { get; set; } = "";
        /// <summary>
        /// A ready-made sentence for the recent list.
        /// </summary>
        public string  Text         { get; set; } = "";
    }
}
