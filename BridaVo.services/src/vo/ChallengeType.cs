/*
 * Challenge tier with fixed numeric values: 0 for normal, 1 for premium.
 */
namespace BridaVo.vo
{
    public enum ChallengeType
    {
        normal = 0,
        premium = 1
    }
}
