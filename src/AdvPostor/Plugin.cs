/*
 * Describes the plugin to its host through the IPlugin members, and defines the shapes of the
 * server's JSON replies to a publish post. PostResult2018 is the root of a reply. Its models hold
 * a globalMessage (type, successUrl, messages) and a formError map from each form field key to
 * that field's messages. Each reply type is a plain holder whose JsonProperty names match the
 * server's keys, so Newtonsoft.Json fills them and leaves null wherever a key is absent.
 * AssemblyName, App and Version have private setters, so only Plugin can assign them, while the
 * host can write IsLoaded and PluginPath.
 */
namespace AdvPostor
{
    using AliCS.Plugin;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Reflection;
    using AppContext = AliCS.Plugin.AppContext;

    public class Plugin : IPlugin
    {
        private Version pluginVersion;
        private string pluginAssemblyName;
        private string pluginDetail;
        private AppContext pluginAppContext;
        internal const string PluginsFolder = "Plugins";
        private bool pluginIsLoaded;
        private const string _fmp_pr_0_n = "_fmp.pr._0.n";
        private Cookie cookie;

        public Plugin(AppContext app)
        {
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            this.App = app;
            this.AssemblyName = name.Name;
            this.Version = name.Version;
        }

        public string AssemblyName
        {
            get
            {
                return this.pluginAssemblyName;
            }
            private set
            {
                this.pluginAssemblyName = value;
            }
        }

        public AppContext App
        {
            get
            {
                return this.pluginAppContext;
            }
            private set
            {
                this.pluginAppContext = value;
            }
        }

        /// <summary>
        /// Unlike the other metadata, the setter is public, so code outside the class can mark the
        /// plugin as loaded or unloaded.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                return this.pluginIsLoaded;
            }
            set
            {
                this.pluginIsLoaded = value;
            }
        }

        /// <summary>
        /// Returns the same fixed Chinese text on every call and reads no field.
        /// </summary>
        public string PluginDetail
        {
            get
            {
                return "支持订单、商品表的批量发布以及各页面装修中添加图片的批量发布";
            }
        }

        public string PluginName
        {
            get
            {
                return "批量发货";
            }
        }

        public string PluginPath { get; set; }

        public Version Version
        {
            get
            {
                return this.pluginVersion;
            }
            private set
            {
                this.pluginVersion = value;
            }
        }

        /// <summary>
        /// Value type of ModelsClass.FormError, so a single field can carry several messages.
        /// </summary>
        public class FormErrorMessage
        {
            private Plugin.Msg[] message;

            [JsonProperty("message")]
            public Plugin.Msg[] Message
            {
                get { return this.message; }
                set { this.message = value; }
            }
        }

        /// <summary>
        /// Outcome for the whole reply; none of the three values is checked, so any may be null
        /// when the server omits it.
        /// </summary>
        public class GlobalMessageClass
        {
            private string type;
            private string successUrl;
            private Plugin.Msg[] message;

            [JsonProperty("type")]
            public string Type
            {
                get { return this.type; }
                set { this.type = value; }
            }

            [JsonProperty("successUrl")]
            public string SuccessUrl
            {
                get { return this.successUrl; }
                set { this.successUrl = value; }
            }

            [JsonProperty("message")]
            public Plugin.Msg[] Message
            {
                get { return this.message; }
                set { this.message = value; }
            }
        }

        /// <summary>
        /// The text property Message is bound to the JSON key msg, so the key decides what gets
        /// filled.
        /// </summary>
        public class Msg
        {
            private string code;
            private string msg;
            private string type;

            [JsonProperty("code")]
            public string Code
            {
                get { return this.code; }
                set { this.code = value; }
            }

            [JsonProperty("msg")]
            public string Message
            {
                get { return this.msg; }
                set { this.msg = value; }
            }

            [JsonProperty("type")]
            public string Type
            {
                get { return this.type; }
                set { this.type = value; }
            }
        }

        /// <summary>
        /// A reply without a models key leaves Models null, so check it before reading
        /// GlobalMessage or FormError.
        /// </summary>
        public class PostResult2018
        {
            private Plugin.ModelsClass models;

            [JsonProperty("models")]
            public Plugin.ModelsClass Models
            {
                get { return this.models; }
                set { this.models = value; }
            }
        }

        /// <summary>
        /// Example: {"formError":{"title":{"message":[{"code":"x"}]}}} gives
        /// FormError["title"].Message[0].Code == "x"; FormError is null when the key is missing.
        /// </summary>
        public class ModelsClass
        {
            private Plugin.GlobalMessageClass globalMessage;
            private Dictionary<string, Plugin.FormErrorMessage> formError;

            [JsonProperty("globalMessage")]
            public Plugin.GlobalMessageClass GlobalMessage
            {
                get { return this.globalMessage; }
                set { this.globalMessage = value; }
            }

            [JsonProperty("formError")]
            public Dictionary<string, Plugin.FormErrorMessage> FormError
            {
                get { return this.formError; }
                set { this.formError = value; }
            }
        }
    }
}
