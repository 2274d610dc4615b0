/*
 * Holds the settings of an uploader that sends pictures to the marketplace's picture storage
 * within the cookie session kept by UpLoaderBase. Callers put extra form values in Paramers,
 * choose the package image server through IsUploadPackagePhoto and name the page with PageCode.
 * Each multipart part header is built from formdataTemplate, and a storage reply maps onto
 * PhotoUploadResult.
 */
namespace AdvPostor.ImageUpload
{
    using AliCS.Plugin;
    using Newtonsoft.Json;
    using PluginShareLib.AliModel;
    using System;
    using System.Collections.Generic;

    public class ImageUploader : UpLoaderBase
    {
        private Dictionary<string, object> paramers;

        /// <summary>
        /// Placeholders: {0} boundary, {1} field name, {2} file name, {3} content type. For
        /// example, boundary b, name file, a.jpg and image/jpeg give "--b", then
        /// Content-Disposition with name="file" and filename="a.jpg", then "Content-Type:
        /// image/jpeg" and an empty line, after which the file bytes follow.
        /// </summary>
        private const string formdataTemplate = "--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n";

        private readonly object lockobj = new object();

        private bool usePackageImageServer;
        private string jsonStr;

        /// <summary>
        /// Every member is a string, so numeric values such as width, height and size stay text and
        /// the reader must parse them.
        /// </summary>
        private class PhotoUploadResult
        {
            private string height;
            private string hash;
            private string width;
            private string code;
            private string fs_url;
            private string url;
            private string size;

            [JsonProperty("height")]
            public string Height
            {
                get { return this.height; }
                set { this.height = value; }
            }

            [JsonProperty("hash")]
            public string Hash
            {
                get { return this.hash; }
                set { this.hash = value; }
            }

            [JsonProperty("width")]
            public string Width
            {
                get { return this.width; }
                set { this.width = value; }
            }

            [JsonProperty("code")]
            public string Code
            {
                get { return this.code; }
                set { this.code = value; }
            }

            [JsonProperty("fs_url")]
            public string FsUrl
            {
                get { return this.fs_url; }
                set { this.fs_url = value; }
            }

            [JsonProperty("url")]
            public string Url
            {
                get { return this.url; }
                set { this.url = value; }
            }

            [JsonProperty("size")]
            public string Size
            {
                get { return this.size; }
                set { this.size = value; }
            }
        }

        public bool IsUploadPackagePhoto
        {
            get
            {
                return this.usePackageImageServer;
            }

            set
            {
                this.usePackageImageServer = value;
            }
        }

        public Dictionary<string, object> Paramers
        {
            get
            {
                return this.paramers;
            }

            set
            {
                this.paramers = value;
            }
        }

        public string PageCode { get; set; }

        public override void PushDataField(Dictionary<string, object> data, string nomodify)
        {
            if (this.Paramers == null)
            {
                this.Paramers = new Dictionary<string, object>();
            }

            foreach (KeyValuePair<string, object> pair in data)
            {
                if (pair.Key == nomodify && this.Paramers.ContainsKey(pair.Key))
                {
                    continue;
                }

                this.Paramers[pair.Key] = pair.Value;
            }
        }
    }
}
