/*
 * Checks CustomerBankDetails.validate against the lengths of the branch and account fields.
 */
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// A 7-character branch passes while 6 or 8 characters fail, an account of 6 to 9
        /// characters passes while 5 or 10 fail, and nulls fail.
        /// </summary>
        [Theory]
        [InlineData("062-000", "123456", true)]
        [InlineData("062-000", "123456789", true)]
        [InlineData("062-000", "12345", false)]
        [InlineData("062-000", "1234567890", false)]
        [InlineData("062000", "12345678", false)]
        [InlineData("062-0000", "12345678", false)]
        [InlineData(null, null, false)]
        public void BankDetailsNeedASevenCharacterBranchAndASixToNineCharacterAccount(string branch, string account, bool valid)
        {
            CustomerBankDetails customer = new CustomerBankDetails { PaymentBankBranch = branch, PaymentBankAccountNumber = account };

            Assert.Equal(valid, customer.validate());
        }
    }
}
