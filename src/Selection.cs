namespace CB_Multi_3._3
{
    /// <summary>
    /// Which documents or pages a stream takes, in the order of the dialog's radio buttons.
    /// </summary>
    internal enum Selection
    {
        All = 0,
        List = 1,
        Field = 2
    }
}
