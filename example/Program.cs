/*
 * Runs the model classes from the command line: it attaches a product to the Northwind context and
 * prints the entry state with its modified properties. It then reads the UnitsInStock UI hint
 * through the metadata provider and validates a card payment built from the billing state
 * argument.
 */
namespace KendoUIMvcApplication3.Example
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using KendoUIMvcApplication3.Models;

    // Usage: Example.exe <product name> <units in stock> <billing state>
    public class Program
    {
        public static void Main(string[] args)
        {
            var product = Product.CreateProduct(1, args[0], false);
            using (var context = new NorthwindEntities())
            {
                // Attach starts the entity as Unchanged, so only the UnitsInStock edit made
                // afterwards is recorded as a modification.
                context.Products.Attach(product);
                // short.Parse throws on non-numeric text or values outside the Int16 range, such
                // as 40000.
                product.UnitsInStock = short.Parse(args[1]);
                var entry = context.ObjectStateManager.GetObjectStateEntry(product);
                Console.WriteLine("{0}: {1}", entry.State, string.Join(", ", entry.GetModifiedProperties()));
            }

            var unitsInStock = new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Product))
                .GetTypeDescriptor(typeof(Product)).GetProperties()["UnitsInStock"];
            Console.WriteLine("UnitsInStock UI hint: {0}", ((UIHintAttribute)unitsInStock.Attributes[typeof(UIHintAttribute)]).UIHint);

            var payment = new CardPayment { State = args[2] };
            var errors = new List<ValidationResult>();
            // Passing true makes the validator check every attribute on every property, not only
            // Required ones.
            if (Validator.TryValidateObject(payment, new ValidationContext(payment), errors, true))
            {
                Console.WriteLine("The payment is valid.");
            }
            foreach (var error in errors)
            {
                Console.WriteLine(error.ErrorMessage);
            }
        }
    }
}
