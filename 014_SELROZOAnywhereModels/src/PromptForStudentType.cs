namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// To know what order the enums below are arranged
    /// </summary>
    public enum PromptForStudentType
    {
        None,
        OptionalInactiveOk,
        Optional,
        RequiredInactiveOk,
        Required,
        RequiredActive,
        ScanRequired,
        RequiredAll = RequiredInactiveOk
    }
}
