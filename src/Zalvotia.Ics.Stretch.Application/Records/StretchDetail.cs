/*
 * Entity for one measured hole of a stretch record, stored by StretchDbContext in the
 * StretchDetails table. EnsureCreated derives that table's columns from these properties.
 * StretchDetailAppService reads it by StretchId or Id and maps it one-to-one into
 * StretchDetailDto, so a member added here needs a matching DTO member to reach callers.
 */
namespace Zalvotia.Ics.Stretch.Records
{
    /// <summary>
    /// One hole measured for a record (StretchId), optionally on a platform.
    /// </summary>
    public class StretchDetail
    {
        /// <summary>
        /// Primary key by EF Core naming convention; GetAsync throws when no row has the id asked
        /// for.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Only compared in queries: no navigation property links a detail to its record.
        /// </summary>
        public Guid StretchId { get; set; }

        public Guid PlatFormId { get; set; }

        public string? Name { get; set; }

        public double Nominal { get; set; }

        public double Measure { get; set; }

        public double D { get; set; }

        public string? UcfQrRemark { get; set; }

        public EnumDataItemStatus DataItemStatus { get; set; }

        public string? DataItemName { get; set; }

        public string? RecordResult { get; set; }

        public bool JudgeResult { get; set; }

        public string? HoleLocation { get; set; }

        public string? Hole { get; set; }

        public DateTime RecordTime { get; set; }

        public double TensionControl { get; set; }

        /// <summary>
        /// Names read end, stage percent, quantity, e.g. A1100Pressure is end A1 at 100 %.
        /// </summary>
        public double A110Pressure { get; set; }
        public double A120Pressure { get; set; }
        public double A150Pressure { get; set; }
        public double A1100Pressure { get; set; }
        public double A110Elongation { get; set; }
        public double A120Elongation { get; set; }
        public double A150Elongation { get; set; }
        public double A1100Elongation { get; set; }

        public double A210Pressure { get; set; }
        public double A220Pressure { get; set; }
        public double A250Pressure { get; set; }
        public double A2100Pressure { get; set; }
        public double A210Elongation { get; set; }
        public double A220Elongation { get; set; }
        public double A250Elongation { get; set; }
        public double A2100Elongation { get; set; }

        public double ActualElongation { get; set; }

        public double TheoryElongation { get; set; }

        public double ElongationMargin { get; set; }

        public bool IsQualified { get; set; }
    }
}
