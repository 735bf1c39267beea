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
        private BannerPage[] treePages;
       

		public BannerCatalog()
		{
			this.treePages = treeBuiltInCatalog;
          
        }

        public BannerPage this[int i]
        {
            get { return this.treePages[i]; }
        }

        public int NumTrees
        {
            get { return this.treePages.Length; }
        }
        static BannerPage[] treeBuiltInCatalog = 
	{
        new BannerPage(){imageId=Resource.Drawable.potatoicon,caption="",name="Delears 1", mobile = "5550100001"},
    };
    }

    public class TreeCatalog : BannerCatalog
    {
    }


}
