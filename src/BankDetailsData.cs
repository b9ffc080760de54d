namespace WindowsFormsApplication1
{
    /// <summary>
    /// One row of the bank details report, read from the BankDetails table as text.
    /// </summary>
    public class BankDetailsData
    {
        public string CardIdentification { get; set; }
        public string CustomerName { get; set; }
        public string Bank { get; set; }
        public string Branch { get; set; }
        public string Account { get; set; }
        public string Suffix { get; set; }
        public string CompanyParticulars { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyReference { get; set; }
        public string CustomerParticulars { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerReference { get; set; }
    }
}
