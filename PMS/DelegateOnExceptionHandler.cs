
/*
 * Callback signature carrying a byte exception code, an untyped device identifier and text.
 */
namespace PMS
{
    public delegate void DelegateOnExceptionHandler(byte exception, object deviceguid, string text);
}
