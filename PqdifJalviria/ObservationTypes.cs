/*
 * Names the observation layouts and the device models this library handles.
 */
namespace PqdifJalviria
{
    public enum ObservationTypes
    {
        Profile,
        Separate,
        SeparateTimes
    }

    public enum Devices
    {
        PLA33,
        PLA34,
        PLA44,
        PLA404
    }

}
