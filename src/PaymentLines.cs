/*
 * Holds one statement line. The last name, invoice number, customer PO number, date and memo are
 * text, and the invoice total and outstanding amount are doubles. Each value sits in a private
 * field behind a plain property.
 */
namespace WindowsFormsApplication1
{
    public class PaymentLines
    {
        private string m_LastName;
        public string LastName
        {
            get
            {
                return m_LastName;
            }
            set
            {
                m_LastName = value;
            }
        }
        /// <summary>
        /// The property is spelled Invoicenumber, with a lower-case n, while its field is
        /// m_InvoiceNumber; anything that binds by name must use the property spelling.
        /// </summary>
        private string m_InvoiceNumber;
        public string Invoicenumber
        {
            get
            {
                return m_InvoiceNumber;
            }
            set
            {
                m_InvoiceNumber = value;
            }
        }
        private string m_CustPONumber;
        public string CustPONumber
        {
            get
            {
                return m_CustPONumber;
            }
            set
            {
                m_CustPONumber = value;
            }
        }
        private string m_Date;
        public string Date
        {
            get
            {
                return m_Date;
            }
            set
            {
                m_Date = value;
            }
        }
        private string m_Memo;
        public string Memo
        {
            get
            {
                return m_Memo;
            }
            set
            {
                m_Memo = value;
            }
        }

        /// <summary>
        /// The two amounts are independent, and nothing keeps the outstanding amount at or below
        /// InvoiceTotal.
        /// </summary>
        private double m_InvoiceTotal;
        public double InvoiceTotal
        {
            get
            {
                return m_InvoiceTotal;
            }
            set
            {
                m_InvoiceTotal = value;
            }
        }

        /// <summary>
        /// OutstandingBalance reads and writes m_OutstandingAmount, so the property and its field
        /// differ in name but hold the same value.
        /// </summary>
        private double m_OutstandingAmount;
        public double OutstandingBalance
        {
            get
            {
                return m_OutstandingAmount;
            }
            set
            {
                m_OutstandingAmount = value;
            }
        }
    }
}
