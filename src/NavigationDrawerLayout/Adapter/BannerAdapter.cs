/*
 * Adapts a BannerCatalog to the dealer banner pager. The page count comes from NumBanners, each
 * image is set from the entry's drawable resource ID, and the tap dialog gets that entry's name
 * and mobile.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using NavigationDrawerLayout.Activities;

namespace NavigationDrawerLayout.Adapter
{
    public class BannerAdapter : DealerBannerAdapter
    {
        BannerCatalog _catalog;
        public BannerAdapter(Activity context, BannerCatalog catalog) : base(context)
        {
            _catalog = catalog;
        }

        public override int Count
        {
            get { return _catalog.NumBanners; }
        }

        protected override void ShowImage(ImageView imageView, int position)
        {
            imageView.SetImageResource(_catalog[position].ImageID);
        }

        protected override Bundle Dealer(int position)
        {
            return DealerBundle(_catalog[position].name, _catalog[position].mobile);
        }
    }

    /// <summary>
    /// Adds only a constructor that passes a TreeCatalog to BannerAdapter.
    /// </summary>
    public class ImageAdapter : BannerAdapter
    {
        public ImageAdapter(Activity context, TreeCatalog catalog) : base(context, catalog)
        {
        }
    }
}
