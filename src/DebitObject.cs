/*
 * Carries one debit row as string-only fields: the card and customer, the invoice number, date and
 * outstanding balance, the bank, branch, account and suffix, particulars, code and reference for
 * both company and customer, and an account name.
 */
namespace WindowsFormsApplication1
{
    class DebitObject
    {
        public string CardIdentification { get; set; }
        public string LastName { get; set; }
        public string InvoiceNumber { get; set; }
        public string Date { get; set; }
        public string OutStandingBalance { get; set; }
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
        public string AccountName { get; set; }
    }
}
