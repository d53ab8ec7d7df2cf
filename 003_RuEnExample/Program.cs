/*
 * Shows an entity validating itself: Main builds one valid and one invalid Customer, and Show
 * calls Validate before printing isValid and each BrokenRules message.
 */
using System;
using RuEn;

namespace RuEnExample
{
    /// <summary>
    /// An entity checks itself: its rules sit on its public properties.
    /// </summary>
    public class Customer : CoreEngine
    {
        [RequiredStringRule("Name is required")]
        [LengthRule(30, 2, "Name must be 2 to 30 characters")]
        public string Name { get; set; }

        [RegExRule(@"^\w+@\w+\.\w+$", "Email is not valid")]
        public string Email { get; set; }

        [ComparerIntRule(18, "Age must be at least 18", ComparerIntEnum.GreaterThan)]
        public int Age { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            Show(new Customer { Name = "Ann", Email = "ann@example.com", Age = 30 });
            // Name "A" has one character, below the 2 in the length message, and the Email lacks
            // an @. Age 30 passes.
            Show(new Customer { Name = "A", Email = "ann.example.com", Age = 30 });
        }

        private static void Show(Customer customer)
        {
            customer.Validate(customer);
            Console.WriteLine("isValid: " + customer.isValid);
            foreach (string brokenRule in customer.BrokenRules)
            {
                Console.WriteLine("  " + brokenRule);
            }
        }
    }
}
