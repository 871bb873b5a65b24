/*
 * Read models for one measured hole of a stretch record and its parts. StretchDetailDto repeats
 * every scalar member of the StretchDetail entity, so StretchDetailAppService can map entity to
 * DTO one-to-one. It also adds nullable torque and UTM parts that StretchDetail has no members
 * for. StretchTorqueDto and StretchUtmLPMTDto only hold values; nothing here computes or checks
 * them.
 */
namespace Zalvotia.Ics.Stretch.Records.Dtos
{
    /// <summary>
    /// One hole of a record: pressures and elongations at 10/20/50/100 % for ends A1 and A2.
    /// </summary>
    public class StretchDetailDto
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Id of the owning record; GetAllListAsync returns only the details whose StretchId equals
        /// the id asked for.
        /// </summary>
        public Guid StretchId { get; set; }

        /// <summary>
        /// AutoMapper pairs members by name by default, so this spelling has to stay the same as
        /// StretchDetail.PlatFormId.
        /// </summary>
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

        /// <summary>
        /// A record's details are listed in ascending order of this time.
        /// </summary>
        public DateTime RecordTime { get; set; }

        public double TensionControl { get; set; }

        /// <summary>
        /// Each name reads end, stage percent, quantity: A110Pressure is end A1 at 10 %, and
        /// A1100Pressure is A1 at 100 %.
        /// </summary>
        public double A110Pressure { get; set; }
        public double A120Pressure { get; set; }
        public double A150Pressure { get; set; }
        public double A1100Pressure { get; set; }
        public double A110Elongation { get; set; }
        public double A120Elongation { get; set; }
        public double A150Elongation { get; set; }
        public double A1100Elongation { get; set; }

        /// <summary>
        /// The same eight values for end A2; A250Elongation is A2 at 50 %.
        /// </summary>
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

        // Torque parts: read by the record detail view, not stored.
        public StretchTorqueDto? StretchD1 { get; set; }
        public StretchTorqueDto? StretchD2 { get; set; }
        public StretchTorqueDto? StretchD3 { get; set; }
        public StretchTorqueDto? StretchTorque { get; set; }
        public StretchTorqueDto? StretchStretchToUp { get; set; }
        public StretchTorqueDto? StretchStretchToDn { get; set; }
        public StretchUtmLPMTDto? StretchD3StretchUtmLPMTDto { get; set; }
        public StretchUtmLPMTDto? StretchE3StretchUtmLPMTDto { get; set; }
        public StretchUtmLPMTDto? StretchF3StretchUtmLPMTDto { get; set; }
    }

    /// <summary>
    /// One type for all six torque parts above, so they carry the same members and differ only by
    /// the property holding them.
    /// </summary>
    public class StretchTorqueDto
    {
        public string? Name { get; set; }
        public double Nominal { get; set; }
        public double Measure { get; set; }
        public double D { get; set; }
        public string? AccountCode { get; set; }
        public string? ExecutorAccountCode { get; set; }
    }

    public class StretchUtmLPMTDto
    {
        public double Nominal { get; set; }
        public double P { get; set; }
        public double M { get; set; }
        public double T { get; set; }
        public double D { get; set; }
        public string? Remark { get; set; }
    }
}
