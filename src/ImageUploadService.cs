/*
 * Holds the state of an image upload service and the JSON shapes of its server replies. Each reply
 * is an envelope of success, errorCode, errorMessage and resultObject. ApiResponse keeps
 * resultObject as a string, while ApiResponseWithImage reads it as an UploadedImage with id,
 * names, dimensions and photoUrl. ImageSaveResult extends ImageNormal with the saved path, file
 * name, height and width, and it is the only public reply type, so it alone can be handed outside
 * this class. The cookie container carries the logged-in session, and ServiceUrl has only a
 * getter, so it can be assigned only at construction.
 */
using Newtonsoft.Json;
using PluginShareLib.AliModel;
using System.Collections.Generic;
using System.Net;

internal class ImageUploadService
{
    private List<ImageBase> images;
    private bool initialized;
    private bool silenced;
    private bool useExternal;
    private bool useBase64;
    private bool useMD5;
    private CookieContainer session;

    private string ServiceUrl { get; }

    /// <summary>
    /// Adds to the ImageNormal members the folder and name under which the server saved the file,
    /// with its height and width as long values.
    /// </summary>
    public class ImageSaveResult : ImageNormal
    {
        private string fileSavePath;
        private string fileName;
        private long fileHeight;
        private long fileWidth;

        [JsonProperty("fileSavePath")]
        public string FileSavePath
        {
            get { return this.fileSavePath; }
            set { this.fileSavePath = value; }
        }

        [JsonProperty("fileName")]
        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        [JsonProperty("fileHeight")]
        public long FileHeight
        {
            get { return this.fileHeight; }
            set { this.fileHeight = value; }
        }

        [JsonProperty("fileWidth")]
        public long FileWidth
        {
            get { return this.fileWidth; }
            set { this.fileWidth = value; }
        }
    }

    /// <summary>
    /// A reply without a success key leaves Success at the bool default of false, so a missing key
    /// reads as failure.
    /// </summary>
    private class ApiResponse
    {
        private string errorCode;
        private string resultObject;
        private string errorMessage;
        private bool success;

        [JsonProperty("errorCode")]
        public string ErrorCode
        {
            get { return this.errorCode; }
            set { this.errorCode = value; }
        }

        [JsonProperty("resultObject")]
        public string ResultObject
        {
            get { return this.resultObject; }
            set { this.resultObject = value; }
        }

        [JsonProperty("errorMessage")]
        public string ErrorMessage
        {
            get { return this.errorMessage; }
            set { this.errorMessage = value; }
        }

        [JsonProperty("success")]
        public bool Success
        {
            get { return this.success; }
            set { this.success = value; }
        }
    }

    /// <summary>
    /// Same envelope as ApiResponse, but resultObject is typed, for replies that return the stored
    /// image itself.
    /// </summary>
    private class ApiResponseWithImage
    {
        private string errorCode;
        private ImageUploadService.UploadedImage resultObject;
        private string errorMessage;
        private bool success;

        [JsonProperty("errorCode")]
        public string ErrorCode
        {
            get { return this.errorCode; }
            set { this.errorCode = value; }
        }

        [JsonProperty("resultObject")]
        public ImageUploadService.UploadedImage ResultObject
        {
            get { return this.resultObject; }
            set { this.resultObject = value; }
        }

        [JsonProperty("errorMessage")]
        public string ErrorMessage
        {
            get { return this.errorMessage; }
            set { this.errorMessage = value; }
        }

        [JsonProperty("success")]
        public bool Success
        {
            get { return this.success; }
            set { this.success = value; }
        }
    }

    /// <summary>
    /// Width and height arrive as strings here, unlike the long values in ImageSaveResult, so code
    /// that compares the two must convert. A missing id leaves Id at 0.
    /// </summary>
    private class UploadedImage
    {
        private string displayName;
        private string fileName;
        private long id;
        private string imageHeight;
        private string imageWidth;
        private string photoUrl;

        [JsonProperty("displayName")]
        public string DisplayName
        {
            get { return this.displayName; }
            set { this.displayName = value; }
        }

        [JsonProperty("fileName")]
        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        [JsonProperty("id")]
        public long Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [JsonProperty("imageHeight")]
        public string ImageHeight
        {
            get { return this.imageHeight; }
            set { this.imageHeight = value; }
        }

        [JsonProperty("imageWidth")]
        public string ImageWidth
        {
            get { return this.imageWidth; }
            set { this.imageWidth = value; }
        }

        [JsonProperty("photoUrl")]
        public string PhotoUrl
        {
            get { return this.photoUrl; }
            set { this.photoUrl = value; }
        }
    }
}
