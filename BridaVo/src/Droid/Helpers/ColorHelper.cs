/*
 * Holds one shared color constant as a hex RGB string.
 */
namespace BridaVo.Droid.Helpers
{
    public static class ColorHelper
    {
        public const string PremiumColor = "#E5B73C";
    }
}
