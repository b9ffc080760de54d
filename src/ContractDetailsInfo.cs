using System;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// One recurring contract, with its schedule, frequency and tender codes kept as short text
    /// codes.
    /// </summary>
    public class ContractDetailsInfo
    {
        public ContractDetailsInfo()
        {

        }
        public int ContractID
        {
            get;
            set;
        }
        public string ContractName
        {
            get;
            set;
        }
        public int MYOBRecordID
        {
            get;
            set;
        }
        public string CustomerCardID
        {
            get;
            set;
        }
        public string CustomerName
        {
            get;
            set;
        }
        public int PerformTimes
        {
            get;
            set;
        }
        public int RemainingTime
        {
            get;
            set;
        }
        public decimal DollarValue
        {
            get;
            set;
        }
        public string CustomerComment
        {
            get;
            set;
        }
        public string YourStatementComment
        {
            get;
            set;
        }
        /// <summary>
        /// The day when it starts
        /// </summary>
        public DateTime StartDate
        {
            get;
            set;
        }
        /// <summary>
        /// The day when it finishes
        /// </summary>
        private DateTime m_EndDate;
        public DateTime EndDate
        {
            get
            {
                if (m_ScheduleID != "U")
                {
                    return new DateTime(2999, 12, 30);
                }
                return m_EndDate;
            }
            set
            {
                m_EndDate = value;
            }
        }
        /// <summary>
        /// Last time it was implemented
        /// </summary>
        public DateTime LastProcessed
        {
            get;
            set;
        }
        /// <summary>
        /// How often D Daily, W- Weekly, F- Fort night, 3W  Three Weekly, 4W Four weekly, M – Monthly, O- Two Monthly, Q – Quarterly, A Yearly
        /// </summary>
        public string FrequencyID
        {
            get;
            set;
        }
        /// <summary>
        /// how long it will ocurr
        /// I indefinite-, P - Performance time, U – Until-End Date
        /// </summary>
        private string m_ScheduleID = "";
        /// <summary>
        /// Starts as an empty string, which the end-date getter treats like any non-'U' schedule.
        /// Comparisons are case-sensitive.
        /// </summary>
        public string ScheduleID
        {
            get
            {
                return m_ScheduleID;
            }
            set
            {
                m_ScheduleID = value;
            }
        }
        /// <summary>
        /// Tender: Direct Debit, Cash, Cheque, Credit Card, Undefined, or EFT Transfer
        /// </summary>
        public string PaymentMethod
        {
            get;
            set;
        }
    }
}
