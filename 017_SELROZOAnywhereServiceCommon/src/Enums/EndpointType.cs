/*
 * Names the kinds of endpoint; Xml and Secondary reuse the Remote and DemoMode values.
 */
namespace SELROZO.Anywhere.Service.Common.Enums
{
    public enum EndpointType
    {
        Undefined,
        Local,
        Quorum,
        Remote,
        DemoMode,
        Xml = Remote,
        Secondary = DemoMode,
    }
}
