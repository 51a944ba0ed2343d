using System.Windows.Forms;
using Xunit;
namespace WorkM.Tests
{
    public class SmokeTest
    {
        [Fact]
        public void FormOpens()
        {
            using (var f = new Form()) { f.Show(); Assert.True(f.Visible); }
        }
    }
}
