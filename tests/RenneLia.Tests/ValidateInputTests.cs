/*
 * Table-driven checks that ValidateInput accepts and rejects GSTINs and email addresses as each
 * case expects.
 */
using RenneLia.Common;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The input rules the company, account and party screens check before they save.
    /// </summary>
    public class ValidateInputTests
    {
        /// <summary>
        /// The first GSTIN is valid; each other case changes one part: the first digit of the state
        /// code, the Z at the fourteenth place, or one letter dropped from the PAN, which leaves 14
        /// characters.
        /// </summary>
        [Theory]
        [InlineData("27AAPFU0939F1ZV", true)]
        [InlineData("37AAPFU0939F1ZV", false)]
        [InlineData("27AAPFU0939F1AV", false)]
        [InlineData("27AAPF0939F1ZV", false)]
        public void GstNumbersNeedAStateCodeAPanAndTheZMarker(string gstin, bool valid)
        {
            Assert.Equal(valid, ValidateInput.IsValidGSTIN(gstin));
        }

        /// <summary>
        /// The rejected addresses lack the @ and a dotted domain.
        /// </summary>
        [Theory]
        [InlineData("accounts@shop.co.in", true)]
        [InlineData("accounts.shop.co.in", false)]
        [InlineData("accounts@shop", false)]
        public void EmailAddressesNeedAUserAndADomain(string email, bool valid)
        {
            Assert.Equal(valid, ValidateInput.IsValidEmail(email));
        }
    }
}
