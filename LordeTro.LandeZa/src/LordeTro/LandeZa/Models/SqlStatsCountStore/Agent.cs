/*
 * Holds a host name under an integer key, together with the AgentCounter records that belong to
 * that host.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace LordeTro.LandeZa.Models.SqlStatsCountStore
{
    public sealed class Agent
    {
        public Agent()
        {
        }

        [Key]
        public int Id { get; set; }

        /// <summary>
        /// StringLength limits HostName to 240 characters during validation.
        /// </summary>
        [StringLength(240)]
        public string HostName { get; set; }

        public ICollection<AgentCounter> AgentCounters { get; set; }
    }
}
