/*
 * Checks that SkinInfo1 returns the skin's title and description, building a new array on each
 * read.
 */
using DevExpress.UserSkins;
using Xunit;

namespace Tests
{
    public class SkinInfoTests
    {
        [Fact]
        public void SkinInfo1GivesTitleAndDescriptionAsNewArray()
        {
            var skin = new SkinProject2();
            Assert.Equal(new[] { "My DevExpress Style", "my devexpress style." }, skin.SkinInfo1);
            Assert.NotSame(skin.SkinInfo1, skin.SkinInfo1);
        }
    }
}
