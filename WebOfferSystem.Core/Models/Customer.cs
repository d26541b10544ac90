/*
 * Customer record: an integer identifier plus name and email strings.
 */
namespace WebOfferSystem.Core.Models
{
    public class Customer
    {
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmail { get; set; }
    }
}
