/*
 * Holds banner data: BannerPage is a plain record of an image resource id, caption, URL, name and
 * mobile, and BannerCatalog serves a fixed built-in array of them by index and count.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Newtonsoft.Json;

namespace NavigationDrawerLayout.Activities
{
    public class BannerPage
    {

        public int imageId;

        public string caption;

        public string imageurl;
        public string name;
        public string mobile;
        
        
        public int ImageID
        {
            get
            {
                return this.imageId;
            }
        }
        public string Caption
        {
            get
            {
                return this.caption;
            }
        }

        public string ImageUrl
        {
            get
            {
                return this.imageurl;
            }
        }


      
    }

    public class BannerCatalog
    {
        private BannerPage[] bannerPages;
       

		public BannerCatalog()
		{
			// Every catalog refers to the same static array; nothing is copied.
			this.bannerPages = builtInCatalog;
          
        }

        /// <summary>
        /// Throws IndexOutOfRangeException outside 0 to NumBanners - 1.
        /// </summary>
        public BannerPage this[int i]
        {
            get { return this.bannerPages[i]; }
        }

        public int NumBanners
        {
            get { return this.bannerPages.Length; }
        }
        /// <summary>
        /// Holds a single entry, so NumBanners is 1.
        /// </summary>
        static BannerPage[] builtInCatalog = 
	{
        new BannerPage(){imageId=Resource.Drawable.potatoicon,caption="",name="Delears 1", mobile = "5550100001"},
    };
    }

    /// <summary>
    /// Adds nothing, so it serves the same built-in list.
    /// </summary>
    public class TreeCatalog : BannerCatalog
    {
    }


}
