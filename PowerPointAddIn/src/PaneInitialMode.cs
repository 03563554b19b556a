namespace PowerPointAddIn
{
    /// <summary>
    /// What the task pane shows when a command asks for it to be opened.
    /// </summary>
    public enum PaneInitialMode
    {
        Files
    }
}
