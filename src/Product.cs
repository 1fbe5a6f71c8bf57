namespace XamGridWPFReporting
{
    /// <summary>
    /// A product row of a category; Category.Products holds these.
    /// </summary>
    public class Product
    {
    }
}
