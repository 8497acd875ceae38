
/*
 * Int-backed enum with two explicitly numbered options, zero and one.
 */
namespace PMS
{
    public enum DigitsStyle : int    //显示方式
    {
        ShowAllNumbers = 0,
        ShowValidDigits = 1
    }
}
