using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LordeTro.LandeZa.Models.SqlStatsCountStore
{
    /// <summary>
    /// Messages counted per campaign time unit and Agent; table MessagingLog of the InitialCreate migration.
    /// </summary>
    [Table("MessagingLog")]
    public sealed class AgentCounter
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Key, Column(Order = 0)]
        public int CampaignTimeUnitId { get; set; }

        [Key, Column(Order = 1)]
        public int AgentId { get; set; }

        public int Counter { get; set; }

        public CampaignTimeUnit CampaignTimeUnit { get; set; }

        public Agent Agent { get; set; }
    }
}
