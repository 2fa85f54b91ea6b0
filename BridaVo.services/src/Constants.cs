/*
 * App-wide limits (minimum username length, detection radius, group size cap), plus one mutable
 * game-over flag.
 */
namespace BridaVo
{
    public static class Constants
    {
        // Written by ApiService.CheckGameClosedAsync.
        public static bool IS_GAME_FINISH;
        public const int MIN_USERNAME_LENGTH = 2;
        // Metres.
        public const float DETECT_RADIUS = 200f;
        public const int GROUP_MAX_USER_COUNT = 10;
    }
}
