namespace BridaVo.vo
{
    public class CellWrapperVO
    {
        // "title_header", "standing", "standing_separator" or "profile_badges".
        public string Type { get; set; }
        public object Vo { get; set; }
        public int Position { get; set; }
    }
}
