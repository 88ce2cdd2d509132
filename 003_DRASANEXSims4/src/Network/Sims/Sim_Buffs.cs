
namespace DRASANEX.Sims4.Network.Sims
{
    /// <summary>
    /// Sim buff progress arrows let the user know there is a state change thats happening to some sim buff.
    /// </summary>
    public enum BuffProgressArrow
    {
        /// <summary>
        /// None is 0, so an unset arrow shows nothing.
        /// </summary>
        None,   // A progress arrow is not applicable
        Up,     // The progress arrow is increactive and the indicator should be positive.
        Down    // The progress arrow is negative and the indicator should be negative.
    }

    // For the UI so far, We're going to get the atoms of an interaction in the order that they were curred and then prepare for and
    // show a state change based upon what the state change is. This is a work around until we can get more data such as the full length of an interaction, but we have what we need for lines.
    // In order to update the hot bar state machine atoms will be sent from the server which will update the pips "live" just like the pie menu interactions do.
    public enum IQ_PipelineStage 
    {
        /// <summary>
        /// These values are implicit. The order goes from queued to exited, so any check that
        /// compares stages depends on the order of the members.
        /// </summary>
        None,
        Queued,
        PreTransitioning,
        Prepared,
        Processing,
        Staged,
        Exited
    };

    public enum IQ_UI_State 
    {
        /// <summary>
        /// Queued is 0 here, because this enum has no None member, unlike IQ_PipelineStage.
        /// </summary>
        Queued,
        Transitioning,
        Running
    };

    public enum Polarity : int
    {
        /// <summary>
        /// Neutral is 0, so it is the default.
        /// </summary>
        Neutral,
        Negative,
        Positive
    }

    public enum LoopingStates
    {
        NotApplicable,		// Method is not interruptable or is a mixer of an interruptable method
        Enabled,
        Disabled,			// Set this to true if there's a valid override in preferences.
        DisabledLocked,		// Set this to true if the method is interruptable.
    }
    
    public enum MixerStateTypes
    {
        /// <summary>
        /// The values are implicit, from 0 to 5, so PendingFail must stay last or the numbers
        /// already sent will shift.
        /// </summary>
        Available,              // Available for massage
        Pending,                // Request received, still checking requirements
        Active,                 // Is currently active in quene
        Cooldown,               // Recently completed, in quene
        Disabled,               // Disallowed, or otherwise unaccessable
        PendingFail             // Request received, still checking requirements, but something changed to force a failure.
    };
    public enum MotiveOverlayType
    {
        /// <summary>
        /// Invalid is 0, so an unset overlay is Invalid.
        /// </summary>
        Invalid,
        PowerWarning
    };
}
