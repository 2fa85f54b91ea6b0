namespace BridaVo.vo
{
    /// <summary>
    /// What challenges and events share; Latitude and Longitude are invariant-culture numbers.
    /// </summary>
    public class ActivityVO
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public int Points { get; set; }
        public string ImageURL { get; set; }
        // "validate", "favorite", "" or null.
        public string Status { get; set; }
        public ChallengeType Type { get; set; }
    }
}
