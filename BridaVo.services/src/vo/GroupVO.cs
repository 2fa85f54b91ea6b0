/*
 * A group as the app shows it: its name, points and member count, its helmet, its owner, and its
 * lists of joined and pending users.
 */
using System.Collections.Generic;

namespace BridaVo.vo
{
    public class GroupVO
    {
        public string Id { get; set; }
        public string Groupname { get; set; }
        public int Points { get; set; }
        public int UsersCount { get; set; }
        // Helmet id as text.
        public string Type { get; set; }
        /// <summary>
        /// TabGroupListAdapter compares this with the current user's Id, and only the owner sees
        /// the group's edit button.
        /// </summary>
        public string OwnerUserId { get; set; }
        public List<UserVO> Users { get; set; }
        public List<UserVO> PendingUsers { get; set; }
    }
}
