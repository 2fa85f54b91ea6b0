/*
 * A challenge: the fields shared by all activities, plus its category id and its list of cantons.
 */
using System.Collections.Generic;

namespace BridaVo.vo
{
    public class ChallengeVO : ActivityVO
    {
        public string CategoryId { get; set; }
        public List<string> Cantons { get; set; }
    }
}
