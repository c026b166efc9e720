/*
 * Entity Framework object context bound to the NorthwindEntities connection string, exposing
 * products as a lazily created object set.
 */
namespace KendoUIMvcApplication3.Models
{
    using System.Data.Entity.Core.Objects;

    public partial class NorthwindEntities : ObjectContext
    {
        public NorthwindEntities() : base("name=NorthwindEntities", "NorthwindEntities")
        {
        }

        public ObjectSet<Product> Products
        {
            get
            {
                // The set is built on first access and then reused, so every caller shares one
                // set.
                if ((_Products == null))
                {
                    _Products = base.CreateObjectSet<Product>("Products");
                }
                return _Products;
            }
        }
        private ObjectSet<Product> _Products;
    }
}
