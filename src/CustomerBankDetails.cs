/*
 * Holds one customer card's payment branch and account number, and uses WasEdited to record
 * whether either has been assigned. Both getters return an empty string instead of null, so
 * validate can read Length without a null check. validate then accepts only certain lengths for
 * the two values.
 */
using System;


namespace WindowsFormsApplication1
{
    public class CustomerBankDetails
    {
        public int CardRecordID { get; set; }
        public string CardIdentification { get; set; }
        public string LastName { get; set; }
        private string mPaymentBankBranch = "";
        public string PaymentBankBranch
        {
            get
            {
                if(String.IsNullOrEmpty(mPaymentBankBranch))
                {
                    return "";
                }
                return mPaymentBankBranch;
            }
            set
            {
                mPaymentBankBranch = value;
                // Every assignment marks the record as edited, even one that stores the same
                // value; the field initializers do not go through the setter, so a new instance
                // starts with WasEdited false.
                mWasEdited = true;
            }
        }
        private string mPaymentBankAccountNumber { get; set; }
        public string PaymentBankAccountNumber
        {
            get
            {
                if(String.IsNullOrEmpty(mPaymentBankAccountNumber))
                {
                    return "";
                }
                return mPaymentBankAccountNumber;
            }
            set
            {
                mPaymentBankAccountNumber = value;
                mWasEdited = true;
            }
        }
        public bool Add { get; set; }
        private bool mWasEdited = false;
        public bool WasEdited
        {
            get
            {
                return mWasEdited;
            }
            set
            {
                mWasEdited = value;
            }
        }

        public bool validate()
        {
            // Passes only for an account number of 6 to 9 characters and a branch of exactly 7.
            // For example, an 8-character account with a 6-character branch fails. The
            // non-short-circuit & evaluates all three tests.
            if(this.PaymentBankAccountNumber.Length <= 9 & this.PaymentBankAccountNumber.Length >= 6 & this.PaymentBankBranch.Length == 7)
            {return true;}

            return false;
        }
    }
}
