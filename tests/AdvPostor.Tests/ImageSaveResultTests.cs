/*
 * Checks that an image save reply read from JSON with Newtonsoft fills the path, the name and both
 * sizes on ImageUploadService.ImageSaveResult, with the camelCase keys landing on the PascalCase
 * properties.
 */
namespace AdvPostor.Tests
{
    using Newtonsoft.Json;
    using Xunit;

    public class ImageSaveResultTests
    {
        [Fact]
        public void SaveReplyReadsPathNameAndSizes()
        {
            // The height 3000000000 is above the largest int (2147483647), so it can only be read
            // into a 64-bit property.
            string json = "{\"fileSavePath\":\"/img/2026\",\"fileName\":\"a.jpg\",\"fileHeight\":3000000000,\"fileWidth\":640}";

            ImageUploadService.ImageSaveResult result = JsonConvert.DeserializeObject<ImageUploadService.ImageSaveResult>(json);

            Assert.Equal("/img/2026", result.FileSavePath);
            Assert.Equal("a.jpg", result.FileName);
            Assert.Equal(3000000000L, result.FileHeight);
            Assert.Equal(640L, result.FileWidth);
        }
    }
}
