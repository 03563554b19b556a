using System.Collections.Generic;
using System.Linq;
using Valmeria.SharedCore;
using Xunit;

namespace Valmeria.SharedAddIn.Tests
{
    public class MediaObjectComparerTests
    {
        private sealed class Media : IMediaObject
        {
            public Media(string name, long size)
            {
                Name = name;
                Size = size;
            }

            public string Id => Name;

            public string Name { get; }

            public string ContentType => "image/png";

            public long Size { get; }

            public bool IsOftenSingleReference => false;

            public IReadOnlyList<IMediaRef> References => new IMediaRef[0];
        }

        private static string[] Sort(params Media[] media) =>
            media.OrderBy(m => m, new MediaObjectComparer()).Select(m => m.Name).ToArray();

        [Fact]
        public void EqualSizesSortByNameInNaturalOrder()
        {
            Assert.Equal(new[] { "a2", "a10", "B1" }, Sort(new Media("a10", 5), new Media("B1", 5), new Media("a2", 5)));
        }

        [Fact]
        public void LargerMediaComesFirstWhateverTheName()
        {
            Assert.Equal(new[] { "b", "a2", "a10" }, Sort(new Media("a10", 1), new Media("b", 9), new Media("a2", 1)));
        }
    }
}
