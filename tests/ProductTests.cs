/*
 * Pins down how Product behaves across its uses. The factory fills only the key and required
 * columns, and a required setter rejects null. An attached context tracks edits and guards the
 * key. The metadata class supplies a UI hint for one column only, and data-contract serialization
 * keeps both values and nulls.
 */
namespace KendoUIMvcApplication3.Tests
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity.Core;
    using System.Data.Entity;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using KendoUIMvcApplication3.Models;
    using Xunit;

    public class ProductTests
    {
        [Fact]
        public void CreateProductSetsKeyAndRequiredColumnsOnly()
        {
            var product = Product.CreateProduct(7, "Chai", true);

            Assert.Equal(7, product.ProductID);
            Assert.Equal("Chai", product.ProductName);
            Assert.True(product.Discontinued);
            Assert.Null(product.SupplierID);
            Assert.Null(product.CategoryID);
            Assert.Null(product.QuantityPerUnit);
            Assert.Null(product.UnitPrice);
            Assert.Null(product.UnitsInStock);
            Assert.Null(product.UnitsOnOrder);
            Assert.Null(product.ReorderLevel);

            // A rejected null leaves the previous name in place, while the nullable
            // QuantityPerUnit accepts null.
            Assert.Throws<PropertyConstraintException>(() => product.ProductName = null);
            Assert.Equal("Chai", product.ProductName);
            product.QuantityPerUnit = "10 boxes";
            product.QuantityPerUnit = null;
            Assert.Null(product.QuantityPerUnit);
        }

        [Fact]
        public void ContextTracksEditsAndGuardsTheKey()
        {
            using (var context = new NorthwindEntities())
            {
                var product = Product.CreateProduct(1, "Chai", false);
                // Attach marks the entity Unchanged, and the later edits move it to Modified.
                context.Products.Attach(product);
                var entry = context.ObjectStateManager.GetObjectStateEntry(product);
                Assert.Equal(EntityState.Unchanged, entry.State);

                product.UnitsInStock = 39;
                product.ProductName = "Chang";
                Assert.Equal(EntityState.Modified, entry.State);
                // The names are sorted so the comparison does not depend on the order they are
                // returned in.
                Assert.Equal(new[] { "ProductName", "UnitsInStock" }, entry.GetModifiedProperties().OrderBy(p => p));
                Assert.Equal("Chai", entry.OriginalValues["ProductName"]);
                // A column that was null when attached has DBNull as its original value.
                Assert.Equal(DBNull.Value, entry.OriginalValues["UnitsInStock"]);

                // Assigning the key its current value is allowed, but changing it on a tracked
                // entity throws and leaves 1 in place.
                product.ProductID = 1;
                Assert.Throws<InvalidOperationException>(() => product.ProductID = 2);
                Assert.Equal(1, product.ProductID);

                var added = Product.CreateProduct(2, "Chang", false);
                // AddObject, unlike Attach, marks the new entity Added.
                context.Products.AddObject(added);
                Assert.Equal(EntityState.Added, context.ObjectStateManager.GetObjectStateEntry(added).State);
            }
        }

        [Fact]
        public void MetadataGivesUnitsInStockTheIntegerHint()
        {
            var properties = new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Product))
                .GetTypeDescriptor(typeof(Product)).GetProperties();

            Assert.Equal("Integer", ((UIHintAttribute)properties["UnitsInStock"].Attributes[typeof(UIHintAttribute)]).UIHint);
            // UnitsOnOrder has no hint, so the attribute lookup returns null.
            Assert.Null(properties["UnitsOnOrder"].Attributes[typeof(UIHintAttribute)]);
        }

        [Fact]
        public void DataContractRoundTripKeepsValuesAndNulls()
        {
            var product = Product.CreateProduct(3, "Aniseed Syrup", false);
            product.UnitPrice = 10m;
            product.UnitsInStock = 13;
            var serializer = new DataContractSerializer(typeof(Product));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, product);
            // The stream is rewound so ReadObject starts at the written XML rather than at its
            // end.
            stream.Position = 0;

            var copy = (Product)serializer.ReadObject(stream);

            foreach (var property in typeof(Product).GetProperties())
            {
                // Only properties declared on Product itself are compared, and inherited ones are
                // skipped.
                if (property.DeclaringType == typeof(Product))
                {
                    Assert.Equal(property.GetValue(product), property.GetValue(copy));
                }
            }
            // A nullable column that was never set stays null after the round trip.
            Assert.Null(copy.SupplierID);
        }
    }
}
