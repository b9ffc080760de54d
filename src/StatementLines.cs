/*
 * Holds one line of a customer statement: the customer's last name, invoice and order numbers,
 * date, memo, invoice total and outstanding balance, kept as plain get/set properties with no
 * checks.
 */
namespace WindowsFormsApplication1
{
    public class StatementLines
    {
        private string m_LastName;
        private string m_InvoiceNumber;
        private string m_CustPONumber;
        private string m_Date;
        private string m_Memo;
        private double m_InvoiceTotal;
        private double m_OutstandingAmount;

        public string LastName
        {
            get { return m_LastName; }
            set { m_LastName = value; }
        }

        public string Invoicenumber
        {
            get { return m_InvoiceNumber; }
            set { m_InvoiceNumber = value; }
        }

        public string CustPONumber
        {
            get { return m_CustPONumber; }
            set { m_CustPONumber = value; }
        }

        /// <summary>
        /// Kept as text, so any parsing or formatting of the date happens wherever this value is
        /// set or read.
        /// </summary>
        public string Date
        {
            get { return m_Date; }
            set { m_Date = value; }
        }

        public string Memo
        {
            get { return m_Memo; }
            set { m_Memo = value; }
        }

        public double InvoiceTotal
        {
            get { return m_InvoiceTotal; }
            set { m_InvoiceTotal = value; }
        }

        /// <summary>
        /// Backed by m_OutstandingAmount; the property and its field have different names but hold
        /// the same value.
        /// </summary>
        public double OutstandingBalance
        {
            get { return m_OutstandingAmount; }
            set { m_OutstandingAmount = value; }
        }

    }
}
