/*
 * Holds the data for one customer statement: the statement date, the customer's and the business's
 * contact details, ageing amounts with their day figures, and a list of InvoiceLines. Every
 * property only reads or writes its backing field, with no validation or calculation, so whoever
 * fills the object decides the values and keeps them consistent with each other. The constructor
 * starts Lines as an empty list.
 */
using System.Collections.Generic;

namespace WindowsFormsApplication1
{
    public class InvoiceData
    {
        /// <summary>
        /// Kept as a string, so no date format is parsed or enforced; it is returned exactly as
        /// set.
        /// </summary>
        private string m_StatementDate;
        private string m_CustomerName;
        /// <summary>
        /// The customer address spans four lines plus city, postcode and country; any of them stays
        /// null unless set.
        /// </summary>
        private string m_CustomerAddressLine1;
        private string m_CustomerAddressLine2;
        private string m_CustomerAddressLine3;
        private string m_CustomerAddressLine4;
        private string m_CustomerCity;
        private string m_CustomerPostcode;
        private string m_CustomerCountry;

        private string m_BusinessName;
        /// <summary>
        /// The business address is a single string, unlike the customer's four separate lines.
        /// </summary>
        private string m_BusinessAddress;
        private string m_BusinessCity;
        private string m_BusinessPostcode;
        private string m_BusinessPhone;
        private string m_BusinessEmail;
        private string m_BusinessGSTNumber;

        /// <summary>
        /// Ageing amounts are doubles and read as 0 when never set.
        /// </summary>
        private double m_CurrentAgeing;
        private double m_FirstAgeing;
        private double m_SecondAgeing;
        private double m_ThirdAgeing;
        /// <summary>
        /// TotalAgeing is stored separately and nothing here sums the other buckets: with current
        /// 100, first 50, second 0 and third 25 set, TotalAgeing still reads 0 until 175 is
        /// assigned to it, so a caller that changes one bucket updates the total itself.
        /// </summary>
        private double m_TotalAgeing;
        /// <summary>
        /// The day figures are doubles too, so a fractional value such as 30.5 is kept unchanged.
        /// </summary>
        private double m_FirstAgeingDays;
        private double m_SecondAgeingDays;
        private double m_ThirdAgeingDays;

        private List<InvoiceLines> m_Lines;
      
        
        /// <summary>
        /// Creating the list here means Lines is non-null on a new object, so callers can add lines
        /// straight away.
        /// </summary>
        public InvoiceData()
        {
            m_Lines = new List<InvoiceLines>();
        }

        public string StatementDate
        {
            get { return m_StatementDate; }
            set { m_StatementDate = value; }
        }

        public string CustomerName
        {
            get { return m_CustomerName; }
            set { m_CustomerName = value; }
        }

        public string CustomerAddressLine1
        {
            get { return m_CustomerAddressLine1; }
            set { m_CustomerAddressLine1 = value; }
        }
        public string CustomerAddressLine2
        {
            get { return m_CustomerAddressLine2; }
            set { m_CustomerAddressLine2 = value; }
        }
        public string CustomerAddressLine3
        {
            get { return m_CustomerAddressLine3; }
            set { m_CustomerAddressLine3 = value; }
        }
        public string CustomerAddressLine4
        {
            get { return m_CustomerAddressLine4; }
            set { m_CustomerAddressLine4 = value; }
        }
        public string CustomerCity
        {
            get { return m_CustomerCity; }
            set { m_CustomerCity = value; }
        }
        public string CustomerPostcode
        {
            get { return m_CustomerPostcode; }
            set { m_CustomerPostcode = value; }
        }
        public string CustomerCountry
        {
            get { return m_CustomerCountry; }
            set { m_CustomerCountry = value; }
        }

        public string BusinessName
        {
            get { return m_BusinessName; }
            set { m_BusinessName = value; }
        }
        public string BusinessAddress
        {
            get { return m_BusinessAddress; }
            set { m_BusinessAddress = value; }
        }
        public string BusinessCity
        {
            get { return m_BusinessCity; }
            set { m_BusinessCity = value; }
        }
        public string BusinessPostcode
        {
            get { return m_BusinessPostcode; }
            set { m_BusinessPostcode = value; }
        }
        public string BusinessPhone
        {
            get { return m_BusinessPhone; }
            set { m_BusinessPhone = value; }
        }
        public string BusinessEmail
        {
            get { return m_BusinessEmail; }
            set { m_BusinessEmail = value; }
        }
        public string BusinessGSTNumber
        {
            get { return m_BusinessGSTNumber; }
            set { m_BusinessGSTNumber = value; }
        }
       

        public double CurrentAgeing
        {
            get { return m_CurrentAgeing; }
            set { m_CurrentAgeing = value; }
        }
        public double FirstAgeing
        {
            get { return m_FirstAgeing; }
            set { m_FirstAgeing = value; }
        }
        public double SecondAgeing
        {
            get { return m_SecondAgeing; }
            set { m_SecondAgeing = value; }
        }
        public double ThirdAgeing
        {
            get { return m_ThirdAgeing; }
            set { m_ThirdAgeing = value; }
        }
        public double TotalAgeing
        {
            get { return m_TotalAgeing; }
            set { m_TotalAgeing = value; }
        }
        
        public double FirstAgeingDays
        {
            get { return m_FirstAgeingDays; }
            set { m_FirstAgeingDays = value; }
        }

        public double SecondAgeingDays
        {
            get { return m_SecondAgeingDays; }
            set { m_SecondAgeingDays = value; }
        }

        public double ThirdAgeingDays
        {
            get { return m_ThirdAgeingDays; }
            set { m_ThirdAgeingDays = value; }
        }

        /// <summary>
        /// The getter hands out the stored list itself, so adding to it changes this object; the
        /// setter replaces it with whatever is given, including null.
        /// </summary>
        public List<InvoiceLines> Lines
        {
            get { return m_Lines; }
            set { m_Lines = value; }
        }
    }
}
