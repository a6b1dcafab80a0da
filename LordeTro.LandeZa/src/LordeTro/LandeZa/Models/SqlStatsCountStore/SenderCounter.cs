using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LordeTro.LandeZa.Models.SqlStatsCountStore
{
    /// <summary>
    /// Messages counted per campaign time unit and Sender; table AgentLog of the InitialCreate migration.
    /// </summary>
    [Table("AgentLog")]
    public sealed class SenderCounter
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Key, Column(Order = 0)]
        public int CampaignTimeUnitId { get; set; }

        [Key, Column(Order = 1)]
        public int SenderId { get; set; }

        public int Counter { get; set; }

        public CampaignTimeUnit CampaignTimeUnit { get; set; }
    }
}
