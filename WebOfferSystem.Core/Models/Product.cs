/*
 * Product record: an integer identifier plus name and unit strings.
 */
namespace WebOfferSystem.Core.Models
{
    public class Product
    {
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public string ProductUnit { get; set; }
    }
}
