/*
 * Defines the Northwind product entity for Entity Framework, whose scalar setters report each
 * change to the change tracker before and after the backing field is written. The EDM attributes
 * map the class and its properties to the model, with ProductID as the entity key. DataMember
 * marks each property for serialization. ProductMetadata is linked through MetadataType, which
 * adds display hints to Product properties without editing the entity class.
 */
namespace KendoUIMvcApplication3.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// IsReference makes the data contract serializer write a shared instance once and refer back
    /// to it, so an object graph with repeated products or cycles still serializes.
    /// </summary>
    [Serializable()]
    [EdmEntityType(NamespaceName = "NorthwindModel", Name = "Product")]
    [DataContract(IsReference = true)][MetadataType(typeof(ProductMetadata))]
    public class Product : EntityObject
    {
        /// <summary>
        /// Only the key and the two non-nullable columns are set; the nullable properties keep
        /// their default null. Each value goes through its property setter, so a null productName
        /// is rejected just as a later assignment would be.
        /// </summary>
        public static Product CreateProduct(int productID, string productName, bool discontinued)
        {
            return new Product
            {
                ProductID = productID,
                ProductName = productName,
                Discontinued = discontinued
            };
        }

        /// <summary>
        /// Backing field for the entity key; it is read and written only through ProductID so the
        /// tracker sees every change.
        /// </summary>
        private int _ProductID;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ProductID
        {
            get
            {
                return this._ProductID;
            }
            set
            {
                // Only the key setter has this equality guard, so assigning the same ProductID
                // reports nothing. The other setters report a change even when the new value
                // equals the old one.
                if (_ProductID != value)
                {
                    // The order matters: Changing is raised while the field still holds the old
                    // value and Changed after the write, so the tracker can record both values.
                    this.ReportPropertyChanging("ProductID");
                    this._ProductID = StructuralObject.SetValidValue(value, "ProductID");
                    this.ReportPropertyChanged("ProductID");
                }
            }
        }

        private string _ProductName;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string ProductName
        {
            get
            {
                return this._ProductName;
            }
            set
            {
                this.ReportPropertyChanging("ProductName");
                // Passing false marks the string as non-nullable, matching IsNullable = false
                // above, so assigning null fails here instead of at save time.
                this._ProductName = StructuralObject.SetValidValue(value, false, "ProductName");
                this.ReportPropertyChanged("ProductName");
            }
        }

        private Nullable<int> _SupplierID;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> SupplierID
        {
            get
            {
                return this._SupplierID;
            }
            set
            {
                this.ReportPropertyChanging("SupplierID");
                // A null SupplierID is allowed and passes through unchanged, as for the other
                // nullable numeric columns.
                this._SupplierID = StructuralObject.SetValidValue(value, "SupplierID");
                this.ReportPropertyChanged("SupplierID");
            }
        }

        private Nullable<int> _CategoryID;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> CategoryID
        {
            get
            {
                return this._CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                this._CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                this.ReportPropertyChanged("CategoryID");
            }
        }

        private string _QuantityPerUnit;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string QuantityPerUnit
        {
            get
            {
                return this._QuantityPerUnit;
            }
            set
            {
                this.ReportPropertyChanging("QuantityPerUnit");
                // Passing true allows null, matching the nullable column; an empty string is kept
                // as given.
                this._QuantityPerUnit = StructuralObject.SetValidValue(value, true, "QuantityPerUnit");
                this.ReportPropertyChanged("QuantityPerUnit");
            }
        }

        private Nullable<decimal> _UnitPrice;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> UnitPrice
        {
            get
            {
                return this._UnitPrice;
            }
            set
            {
                this.ReportPropertyChanging("UnitPrice");
                this._UnitPrice = StructuralObject.SetValidValue(value, "UnitPrice");
                this.ReportPropertyChanged("UnitPrice");
            }
        }

        private Nullable<short> _UnitsInStock;
        
        /// <summary>
        /// UnitsInStock is Nullable&lt;short&gt;, and ProductMetadata declares the same type, so
        /// its UIHint applies to this property.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<short> UnitsInStock 
        {
            get 
            { 
                return this._UnitsInStock;
            } 
            set 
            {
                this.ReportPropertyChanging("UnitsInStock");
                this._UnitsInStock = StructuralObject.SetValidValue(value, "UnitsInStock");
                this.ReportPropertyChanged("UnitsInStock");

        } }

        private Nullable<short> _UnitsOnOrder;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<short> UnitsOnOrder
        {
            get
            {
                return this._UnitsOnOrder;
            }
            set
            {
                this.ReportPropertyChanging("UnitsOnOrder");
                this._UnitsOnOrder = StructuralObject.SetValidValue(value, "UnitsOnOrder");
                this.ReportPropertyChanged("UnitsOnOrder");
            }
        }

        private Nullable<short> _ReorderLevel;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<short> ReorderLevel
        {
            get
            {
                return this._ReorderLevel;
            }
            set
            {
                this.ReportPropertyChanging("ReorderLevel");
                this._ReorderLevel = StructuralObject.SetValidValue(value, "ReorderLevel");
                this.ReportPropertyChanged("ReorderLevel");
            }
        }

        private bool _Discontinued;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool Discontinued
        {
            get
            {
                return this._Discontinued;
            }
            set
            {
                this.ReportPropertyChanging("Discontinued");
                this._Discontinued = StructuralObject.SetValidValue(value, "Discontinued");
                this.ReportPropertyChanged("Discontinued");
            }
        }
    }

    /// <summary>
    /// Properties are matched to Product by name, and this class is never instantiated for data. It
    /// only carries attributes.
    /// </summary>
    public class ProductMetadata {
        /// <summary>
        /// MVC uses the Integer editor and display template when it renders UnitsInStock.
        /// </summary>
        [UIHint("Integer")]
        public Nullable < Int16 > UnitsInStock { get; set; }
            }
}
