/*
 * Base of the uploaders: it holds the cookie session, the referer and the switches for real images
 * and new posts, and each subclass must supply PushDataField to merge form data. The accessors are
 * split. Callers may set Session, IsPostNew and UseRealImage, but only derived code reads the
 * first two and only this class reads UseRealImage. ImageCount is readable by all and written by
 * subclasses.
 */
namespace AdvPostor.ImageUpload
{
    using System.Collections.Generic;
    using System.Net;

    public abstract class UpLoaderBase
    {
        protected string FileName;
        private bool realImageUse;
        private CookieContainer container;
        protected readonly string Referer;
        private bool isPostNew;
        private int imageCount;

        public bool UseRealImage
        {
            private get
            {
                return this.realImageUse;
            }
            set
            {
                this.realImageUse = value;
            }
        }

        public CookieContainer Session
        {
            protected get
            {
                return this.container;
            }
            set
            {
                this.container = value;
            }
        }

        public bool IsPostNew
        {
            protected get
            {
                return this.isPostNew;
            }
            set
            {
                this.isPostNew = value;
            }
        }

        public int ImageCount
        {
            get
            {
                return this.imageCount;
            }
            protected set
            {
                this.imageCount = value;
            }
        }

        public abstract void PushDataField(Dictionary<string, object> data, string nomodify);
    }
}
