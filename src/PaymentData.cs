/*
 * Gathers what one customer statement needs: the statement date, the customer's name with a
 * four-line address plus city, postcode and country, the business's contact details and GST
 * number, five ageing amounts, three ageing day counts, and a list of PaymentLines. Each value
 * sits in a private field behind a pass-through property with no validation. The constructor
 * creates an empty Lines list, so callers can add lines straight away. A later assignment to Lines
 * replaces that list outright.
 */
using System.Collections.Generic;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// String fields default to null and doubles default to 0 until they are set, so a partly
    /// filled instance reads back null text and zero amounts.
    /// </summary>
    public class PaymentData
    {
        /// <summary>
        /// StatementDate is text, so its format is whatever the caller writes into it.
        /// </summary>
        private string m_StatementDate;
        public string StatementDate
        {
            get
            {
                return m_StatementDate;
            }
            set
            {
                m_StatementDate = value;
            }
        }

        private string m_CustomerName;
        public string CustomerName
        {
            get
            {
                return m_CustomerName;
            }
            set
            {
                m_CustomerName = value;
            }
        }

        /// <summary>
        /// The four address lines are independent, and empty or null lines are stored as given, not
        /// collapsed.
        /// </summary>
        private string m_CustomerAddressLine1;
        public string CustomerAddressLine1
        {
            get
            {
                return m_CustomerAddressLine1;
            }
            set
            {
                m_CustomerAddressLine1 = value;
            }
        }

        private string m_CustomerAddressLine2;
        public string CustomerAddressLine2
        {
            get
            {
                return m_CustomerAddressLine2;
            }
            set
            {
                m_CustomerAddressLine2 = value;
            }
        }

        private string m_CustomerAddressLine3;
        public string CustomerAddressLine3
        {
            get
            {
                return m_CustomerAddressLine3;
            }
            set
            {
                m_CustomerAddressLine3 = value;
            }
        }

        private string m_CustomerAddressLine4;
        public string CustomerAddressLine4
        {
            get
            {
                return m_CustomerAddressLine4;
            }
            set
            {
                m_CustomerAddressLine4 = value;
            }
        }

        private string m_CustomerCity;
        public string CustomerCity
        {
            get
            {
                return m_CustomerCity;
            }
            set
            {
                m_CustomerCity = value;
            }
        }

        private string m_CustomerPostcode;
        public string CustomerPostcode
        {
            get
            {
                return m_CustomerPostcode;
            }
            set
            {
                m_CustomerPostcode = value;
            }
        }

        private string m_CustomerCountry;
        public string CustomerCountry
        {
            get
            {
                return m_CustomerCountry;
            }
            set
            {
                m_CustomerCountry = value;
            }
        }

        /// <summary>
        /// The business fields are separate from the customer fields above, and setting one group
        /// leaves the other untouched.
        /// </summary>
        private string m_BusinessName;
        public string BusinessName
        {
            get
            {
                return m_BusinessName;
            }
            set
            {
                m_BusinessName = value;
            }
        }

        private string m_BusinessAddress;
        public string BusinessAddress
        {
            get
            {
                return m_BusinessAddress;
            }
            set
            {
                m_BusinessAddress = value;
            }
        }

        private string m_BusinessCity;

        public string BusinessCity
        {
            get
            {
                return m_BusinessCity;
            }
            set
            {
                m_BusinessCity = value;
            }
        }

        private string m_BusinessPostcode;
        public string BusinessPostcode
        {
            get
            {
                return m_BusinessPostcode;
            }
            set
            {
                m_BusinessPostcode = value;
            }
        }
        private string m_BusinessPhone;
        public string BusinessPhone
        {
            get
            {
                return m_BusinessPhone;
            }
            set
            {
                m_BusinessPhone = value;
            }
        }
        private string m_BusinessEmail;
        public string BusinessEmail
        {
            get
            {
                return m_BusinessEmail;
            }
            set
            {
                m_BusinessEmail = value;
            }
        }

        /// <summary>
        /// The GST number is kept as a string, so any leading zeros or spacing it contains are
        /// preserved.
        /// </summary>
        private string m_BusinessGSTNumber;
        public string BusinessGSTNumber
        {
            get
            {
                return m_BusinessGSTNumber;
            }
            set
            {
                m_BusinessGSTNumber = value;
            }
        }

        /// <summary>
        /// The ageing amounts are independent doubles. TotalAgeing is stored, not computed, so it
        /// equals the sum of the other four only if the caller sets it that way. For example, 100,
        /// 50, 0 and 25 require TotalAgeing to be written as 175 explicitly. Being doubles, sums
        /// can also carry binary rounding, as 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        private double m_CurrentAgeing;
        public double CurrentAgeing
        {
            get
            {
                return m_CurrentAgeing;
            }
            set
            {
                m_CurrentAgeing = value;
            }
        }
        private double m_FirstAgeing;
        public double FirstAgeing
        {
            get
            {
                return m_FirstAgeing;
            }
            set
            {
                m_FirstAgeing = value;
            }
        }
        private double m_SecondAgeing;
        public double SecondAgeing
        {
            get
            {
                return m_SecondAgeing;
            }
            set
            {
                m_SecondAgeing = value;
            }
        }
        private double m_ThirdAgeing;
        public double ThirdAgeing
        {
            get
            {
                return m_ThirdAgeing;
            }
            set
            {
                m_ThirdAgeing = value;
            }
        }
        private double m_TotalAgeing;
        public double TotalAgeing
        {
            get
            {
                return m_TotalAgeing;
            }
            set
            {
                m_TotalAgeing = value;
            }
        }


        /// <summary>
        /// The day counts are doubles as well and are stored apart from the amounts they pair with;
        /// there is no day count for CurrentAgeing.
        /// </summary>
        private double m_FirstAgeingDays;
        public double FirstAgeingDays
        {
            get
            {
                return m_FirstAgeingDays;
            }
            set
            {
                m_FirstAgeingDays = value;
            }
        }

        private double m_SecondAgeingDays;
        public double SecondAgeingDays
        {
            get
            {
                return m_SecondAgeingDays;
            }
            set
            {
                m_SecondAgeingDays = value;
            }
        }

        private double m_ThirdAgeingDays;
        public double ThirdAgeingDays
        {
            get
            {
                return m_ThirdAgeingDays;
            }
            set
            {
                m_ThirdAgeingDays = value;
            }
        }

        /// <summary>
        /// The getter returns the list itself, not a copy, so a caller that adds to it changes this
        /// instance.
        /// </summary>
        private List<PaymentLines> m_Lines;
        public List<PaymentLines> Lines
        {
            get
            {
                return m_Lines;
            }
            // Assignment swaps in the caller's list by reference, with no copy and no null check.
            set
            {
                m_Lines = value;
            }
        }


        /// <summary>
        /// Starting with an empty list rather than null lets a statement with no lines read back a
        /// Count of 0.
        /// </summary>
        public PaymentData()
        {
            m_Lines = new List<PaymentLines>();
        }
    }
}
