using System.Linq;
using Valmeria.SharedAddIn;
using Xunit;

namespace PowerPointAddIn.Tests
{
    public class PaneTests
    {
        [Fact]
        public void ShowPaneAnalysesTheDeck()
        {
            using (var s = new Session(d => { d.Slide().Text("Hello", "Arial").Picture(); d.Slide(hidden: true); }))
            {
                s.ShowPane();

                Assert.Equal(AddInStatus.Clean, s.Status);
                var texts = Session.All(s.Tree("treeList1")).Select(Session.Text).ToList();
                Assert.Contains(texts, t => t.StartsWith("Arial"));
            }
        }
    }
}
