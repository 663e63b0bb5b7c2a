/*
 * Three black-mark settings; Invalid is 0, so default(BlackMarkType) is Invalid.
 */
namespace ElviVanWrapper
{
    public enum BlackMarkType
    {
        Invalid,
        Valid,
        ValidWithDetection
    }
}
