/*
 * Finds every public static string property of AppResources by reflection and requires exactly 98
 * of them. It checks that each one reads a non-empty value that differs from its own name, and
 * that TOUR_SKIP reads "Skip".
 */
using System.Linq;
using System.Reflection;
using com.microsoft.rightsmanagement.mobile.viewer.pcl;
using Xunit;

namespace Tests
{
    public class AppResourcesTests
    {
        [Fact]
        public void EveryStringPropertyReadsItsOwnEntry()
        {
            PropertyInfo[] properties = typeof(AppResources).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(property => property.PropertyType == typeof(string))
                .ToArray();

            Assert.Equal(98, properties.Length);
            foreach (PropertyInfo property in properties)
            {
                string value = (string)property.GetValue(null);
                // The property name is passed as the message, so a failure names the entry that
                // broke.
                Assert.False(string.IsNullOrEmpty(value), property.Name);
                Assert.NotEqual(property.Name, value);
            }
            Assert.Equal("Skip", AppResources.TOUR_SKIP);
        }
    }
}
