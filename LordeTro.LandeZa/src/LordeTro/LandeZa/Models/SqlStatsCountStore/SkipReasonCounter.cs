using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LordeTro.LandeZa.Models.SqlStatsCountStore
{
    /// <summary>
    /// Messages counted per campaign time unit and SkipReason; table SkippedRecipientLog of the InitialCreate migration.
    /// </summary>
    [Table("SkippedRecipientLog")]
    public sealed class SkipReasonCounter
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Key, Column(Order = 0)]
        public int CampaignTimeUnitId { get; set; }

        [Key, Column(Order = 1)]
        public byte SkipReasonId { get; set; }

        public int Counter { get; set; }

        public CampaignTimeUnit CampaignTimeUnit { get; set; }
    }
}
