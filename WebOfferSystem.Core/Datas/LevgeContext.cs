/*
 * Gives Entity Framework sets of customers and products to query and save.
 */
using System.Data.Entity;
using WebOfferSystem.Core.Models;

namespace WebOfferSystem.Core.Datas
{
    public class LevgeContext : DbContext
    {
        public DbSet<Customer> Customers { get; set; }
        public DbSet<Product> Products { get; set; }
    }
}
