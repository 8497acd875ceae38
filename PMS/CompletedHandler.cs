/*
 * Declares a callback signature that receives a single success flag.
 */
namespace PMS
{
    public delegate void CompletedHandler(bool success);
}
