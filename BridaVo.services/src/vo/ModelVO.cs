namespace BridaVo.vo
{
    public class ModelVO
    {
        // -1 is the "other" choice.
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
