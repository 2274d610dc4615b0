/*
 * Checks how PushDataField merges a dictionary into Paramers. Given values replace old ones and
 * new keys are added, except the key named by the second argument, which keeps a value it already
 * has. It also checks that Paramers is filled when it has not been set first.
 */
namespace AdvPostor.Tests
{
    using AdvPostor.ImageUpload;
    using System.Collections.Generic;
    using Xunit;

    public class ImageUploaderTests
    {
        [Fact]
        public void PushDataFieldReplacesAndAddsButKeepsNomodifyKey()
        {
            ImageUploader uploader = new ImageUploader();
            uploader.Paramers = new Dictionary<string, object> { { "title", "old" }, { "token", "kept" } };

            // Here "token" is the key to keep, so "other" must not replace "kept".
            uploader.PushDataField(new Dictionary<string, object> { { "title", "new" }, { "price", 5 }, { "token", "other" } }, "token");

            Assert.Equal("new", uploader.Paramers["title"]);
            Assert.Equal(5, uploader.Paramers["price"]);
            Assert.Equal("kept", uploader.Paramers["token"]);
            // There are three entries: title replaced, token kept and price added.
            Assert.Equal(3, uploader.Paramers.Count);
        }

        [Fact]
        public void PushDataFieldMakesParamersWhenNull()
        {
            ImageUploader uploader = new ImageUploader();

            // The key to keep is still written when Paramers had no entry for it.
            uploader.PushDataField(new Dictionary<string, object> { { "token", "t" } }, "token");

            Assert.Equal("t", uploader.Paramers["token"]);
        }
    }
}
