namespace Zalvotia.Ics.Stretch.Records
{
    /// <summary>
    /// A prestress stretch record: one tensioning of a beam, closed with a reason, treatment and
    /// result when it is handled.
    /// </summary>
    public class StretchRecord
    {
        public Guid Id { get; set; }

        public string? ContractingUnit { get; set; }

        public string? SupervisionUnit { get; set; }

        public string? Project { get; set; }

        public string? BridgeNo { get; set; }

        public DateTime RecordTime { get; set; }

        public int SteelStrandCount { get; set; }

        public string? Strength { get; set; }

        public double RetractionAmount { get; set; }

        public bool IsQualified { get; set; }

        public bool IsClosed { get; set; }

        public Guid? CloserId { get; set; }

        public string? CloserName { get; set; }

        public DateTime CloseTime { get; set; }

        public string? Reason { get; set; }

        public string? TreatmentMethod { get; set; }

        public string? Result { get; set; }
    }
}
