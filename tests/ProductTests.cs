namespace KendoUIMvcApplication3.Tests
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity.Core;
    using System.IO;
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

            Assert.Throws<PropertyConstraintException>(() => product.ProductName = null);
            Assert.Equal("Chai", product.ProductName);
            product.QuantityPerUnit = "10 boxes";
            product.QuantityPerUnit = null;
            Assert.Null(product.QuantityPerUnit);
        }

        [Fact]
        public void MetadataGivesUnitsInStockTheIntegerHint()
        {
            var properties = new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Product))
                .GetTypeDescriptor(typeof(Product)).GetProperties();

            Assert.Equal("Integer", ((UIHintAttribute)properties["UnitsInStock"].Attributes[typeof(UIHintAttribute)]).UIHint);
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
            stream.Position = 0;

            var copy = (Product)serializer.ReadObject(stream);

            foreach (var property in typeof(Product).GetProperties())
            {
                if (property.DeclaringType == typeof(Product))
                {
                    Assert.Equal(property.GetValue(product), property.GetValue(copy));
                }
            }
            Assert.Null(copy.SupplierID);
        }
    }
}
