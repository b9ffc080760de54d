/*
 * Represents one generic report row of ten string columns, column1 through column10, whose meaning
 * depends on the report that binds the rows.
 */
namespace WindowsFormsApplication1
{
    public class ReportLine
    {
        public string column1 { get; set; }
        public string column2 { get; set; }
        public string column3 { get; set; }
        public string column4 { get; set; }
        public string column5 { get; set; }
        public string column6 { get; set; }
        public string column7 { get; set; }
        public string column8 { get; set; }
        public string column9 { get; set; }
        public string column10 { get; set; }
    }
}
