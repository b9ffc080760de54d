namespace WindowsFormsApplication1
{
    /// <summary>
    /// The title lines of a printed report. The report fields bind to these property names.
    /// </summary>
    public class ReportHeader
    {
        public string Header1 { get; set; }
        public string Header2 { get; set; }
        public string Header3 { get; set; }
    }
}
