/*
 * Four cut actions; FullCut is 0 and is therefore the default value.
 */
namespace ElviVanWrapper
{
    public enum CutPaperAction
    {
        FullCut,
        PartialCut,
        FullCutWithFeed,
        PartialCutWithFeed
    }
}
