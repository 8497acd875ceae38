/*
 * Three intervals for automatic folders: never, monthly or yearly.
 */
namespace cs_torviTo
{
    public enum AutomaticFoldersIntervals
    {
        AutomaticFolderNever,AutomaticFilderMonthly,AutomaticFolderYearly
    }
}
