using System.Collections.Generic;

namespace BridaVo.vo
{
    public class CategoryVO
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int Lvl { get; set; }
        public int Score { get; set; }
        // NeededPoints[i] is the score needed for level i.
        public List<int> NeededPoints { get; set; } = new List<int>();
    }
}
