using System.Data;
using System.Linq;
using Xunit;

namespace XamGridWPFReporting.Tests
{
    public class DataSourceTests
    {
        /// <summary>
        /// The view keeps only the rows without a parent, and "self_reference" leads from each
        /// category to its own products in data.csv.
        /// </summary>
        [Fact]
        public void DataViewHoldsTheCategoriesWithTheirProducts()
        {
            DataView view = DataSource.DataView;

            var report = view.Cast<DataRowView>().Select(category => new
            {
                Name = category["Name"],
                Products = category.CreateChildView("self_reference").Cast<DataRowView>().Select(product => product["Name"]).ToArray()
            }).ToArray();

            Assert.Equal(new object[] { "Beverages", "Condiments", "Seafood" }, report.Select(category => category.Name));
            Assert.Equal(new object[] { "Chai", "Chang" }, report[0].Products);
            Assert.Equal(new object[] { "Aniseed Syrup", "Genen Shouyu" }, report[1].Products);
            Assert.Equal(new object[] { "Ikura", "Konbu", "Carnarvon Tigers" }, report[2].Products);
        }
    }
}
