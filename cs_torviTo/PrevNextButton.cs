namespace cs_torviTo
{
    /// <summary>
    /// Which of the buttons that move a chart or table by one period was pressed.
    /// </summary>
    public enum PrevNextButton
    {
        Previous,
        Next
    }
}
