/*
 * A player's profile: identity, total score, helmet, per-category levels and scores, terms state,
 * language id and standing position.
 */
namespace BridaVo.vo
{
    public class UserVO
    {
        public string Id { get; set; }
        public string Nickname { get; set; }
        public string Email { get; set; }
        public string InstagramNickname { get; set; }
        public int Score { get; set; }
        // Helmet 1..5.
        public int Type { get; set; }
        public int MontagneLevel { get; set; }
        public int LacLevel { get; set; }
        public int MontagneScore { get; set; }
        public int LacScore { get; set; }
        // 1 once the terms are accepted.
        public int AcceptCGState { get; set; }
        public int LangId { get; set; }
        public int StandingPosition { get; set; }
    }
}
