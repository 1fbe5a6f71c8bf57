/*
 * Checks three rules of Category: each setter raises PropertyChanged once with its own property
 * name, setting a value equal in content raises nothing, and Products is non-null and returns one
 * instance on every read.
 */
using System.Collections.Generic;
using Xunit;

namespace XamGridWPFReporting.Tests
{
    public class CategoryTests
    {
        [Fact]
        public void SettingAPropertyRaisesPropertyChangedOnceWithItsName()
        {
            Category category = new Category();
            List<string> raised = new List<string>();
            category.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            category.CategoryID = 1;
            category.CategoryName = "Beverages";
            category.Description = "Soft drinks";

            // The expected names follow the order of the three assignments above, so a setter that
            // raised twice, raised under another name or raised out of order fails this
            // comparison.
            Assert.Equal(new[] { "CategoryID", "CategoryName", "Description" }, raised);
        }

        /// <summary>
        /// The strings are built at run time, so only a comparison by value finds them equal.
        /// </summary>
        [Fact]
        public void SettingAnEqualValueRaisesNothing()
        {
            Category category = new Category { CategoryID = 1, CategoryName = "Beverages", Description = "Soft drinks" };
            List<string> raised = new List<string>();
            category.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            category.CategoryID = 1;
            category.CategoryName = new string("Beverages".ToCharArray());
            category.Description = new string("Soft drinks".ToCharArray());

            Assert.Empty(raised);
        }

        [Fact]
        public void ProductsIsNeverNullAndAlwaysTheSameInstance()
        {
            Category category = new Category();

            Assert.NotNull(category.Products);
            // Same compares references, so a getter that built a new collection on each read would
            // fail here even though both reads are non-null.
            Assert.Same(category.Products, category.Products);
        }
    }
}
