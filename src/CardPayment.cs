/*
 * Carries a card's billing state, checked and labelled through data annotations.
 */
using System.ComponentModel.DataAnnotations;

namespace KendoUIMvcApplication3.Models
{
    public class CardPayment
    {
        /// <summary>
        /// Null, empty or whitespace-only input fails validation.
        /// </summary>
        [Required(ErrorMessage = "You must enter the billing state for the card.")]
        [Display(Name = "State")]
        public string State { get; set; }
    }
}
