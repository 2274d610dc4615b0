/*
 * Checks how Newtonsoft reads a post reply into PostResult2018. Its models object holds a
 * globalMessage with a type, a success URL and a list of messages, or a formError that maps field
 * names to message lists. Any part left out of the reply stays null.
 */
namespace AdvPostor.Tests
{
    using Newtonsoft.Json;
    using Xunit;

    public class PostResultTests
    {
        [Fact]
        public void SuccessReplyFillsGlobalMessage()
        {
            // The JSON key "msg" is read into the Message property, so names alone do not decide
            // the mapping.
            string json = "{\"models\":{\"globalMessage\":{\"type\":\"success\",\"successUrl\":\"http://a/ok\","
                + "\"message\":[{\"code\":\"200\",\"msg\":\"done\",\"type\":\"info\"}]}}}";

            Plugin.PostResult2018 result = JsonConvert.DeserializeObject<Plugin.PostResult2018>(json);

            Plugin.GlobalMessageClass global = result.Models.GlobalMessage;
            Assert.Equal("success", global.Type);
            Assert.Equal("http://a/ok", global.SuccessUrl);
            Assert.Equal("200", global.Message[0].Code);
            Assert.Equal("done", global.Message[0].Message);
            Assert.Equal("info", global.Message[0].Type);
            // A missing formError stays null rather than becoming an empty dictionary.
            Assert.Null(result.Models.FormError);
        }

        [Fact]
        public void FormErrorReplyMapsFieldToMessages()
        {
            // Each field's message entries can carry only a code.
            string json = "{\"models\":{\"formError\":{\"title\":{\"message\":[{\"code\":\"x\"}]}}}}";

            Plugin.PostResult2018 result = JsonConvert.DeserializeObject<Plugin.PostResult2018>(json);

            Assert.Equal("x", result.Models.FormError["title"].Message[0].Code);
            Assert.Null(result.Models.GlobalMessage);
        }

        [Fact]
        public void ReplyWithoutModelsLeavesModelsNull()
        {
            // With no models key Models stays null, so reading Models.GlobalMessage after this
            // would throw.
            Plugin.PostResult2018 result = JsonConvert.DeserializeObject<Plugin.PostResult2018>("{}");

            Assert.Null(result.Models);
        }
    }
}
