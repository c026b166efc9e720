/*
 * Checks through DataAnnotations validation that a card payment with a missing or blank billing
 * state yields one error tied to State, and that a real state passes.
 */
namespace KendoUIMvcApplication3.Tests
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using KendoUIMvcApplication3.Models;
    using Xunit;

    public class CardPaymentTests
    {
        [Fact]
        public void StateIsRequiredAndBlankFails()
        {
            // Null, empty and whitespace-only input must each produce exactly one error with the
            // same message.
            foreach (var state in new[] { null, "", "   " })
            {
                var errors = Validate(state);
                var error = Assert.Single(errors);
                Assert.Equal("You must enter the billing state for the card.", error.ErrorMessage);
                Assert.Equal(new[] { "State" }, error.MemberNames);
            }
            Assert.Empty(Validate("WA"));
        }

        private static List<ValidationResult> Validate(string state)
        {
            var payment = new CardPayment { State = state };
            var errors = new List<ValidationResult>();
            // validateAllProperties is true so attributes beyond Required are evaluated too.
            Validator.TryValidateObject(payment, new ValidationContext(payment), errors, validateAllProperties: true);
            return errors;
        }
    }
}
