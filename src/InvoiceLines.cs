/*
 * Holds one invoice line as plain string properties for quantity, item number, key number,
 * description, price, discount and total. Each property is backed by its own private field, with
 * no validation or conversion.
 */
namespace WindowsFormsApplication1
{
    /// <summary>
    /// Every getter returns its field unchanged, so a value that was never set reads back as null.
    /// </summary>
    public class InvoiceLines
    {
        /// <summary>
        /// Numeric values such as quantity and price are kept as text, so any arithmetic or
        /// formatting on them has to parse them first.
        /// </summary>
        private string m_Quantity;
        public string Quantity
        {
            get
            {
                return m_Quantity;
            }
            set
            {
                m_Quantity = value;
            }
        }
        private string m_ItemNumber;
        public string ItemNumber
        {
            get
            {
                return m_ItemNumber;
            }
            set
            {
                m_ItemNumber = value;
            }
        }
        private string m_KeyNumber;
        public string KeyNumber
        {
            get
            {
                return m_KeyNumber;
            }
            set
            {
                m_KeyNumber = value;
            }
        }
        private string m_Description;
        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }
        private string m_Price;
        public string Price
        {
            get
            {
                return m_Price;
            }
            set
            {
                m_Price = value;
            }
        }
        /// <summary>
        /// Discount and Total are stored exactly as given, and nothing here checks that Total
        /// agrees with Price, Quantity and Discount.
        /// </summary>
        private string m_Discount;
        public string Discount
        {
            get
            {
                return m_Discount;
            }
            set
            {
                m_Discount = value;
            }
        }
        private string m_Total;
        public string Total
        {
            get
            {
                return m_Total;
            }
            set
            {
                m_Total = value;
            }
        }
    }
}
