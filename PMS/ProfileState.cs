
namespace PMS
{
    /// <summary>
    /// What the profile page of a PLA34 or PLA404 configuration screen does with the profile it
    /// shows; it decides which profile checks a write makes.
    /// </summary>
    public enum ProfileState
    {
        /// <summary>No profile has been read from the device yet.</summary>
        UNKNOWN_STATE,
        /// <summary>The device's profile has not started yet and may still be changed.</summary>
        Update,
        /// <summary>The device's profile is running; it is shown and may be stopped.</summary>
        View,
        /// <summary>The device has no profile running or waiting; a new one may be set.</summary>
        Create,
        /// <summary>A new profile is set up from one stored on the device.</summary>
        Clone
    }
}
