/*
 * DealerBannerAdapter implements the PagerAdapter page lifecycle once, and subclasses supply only
 * the page count, how an image is shown and which dealer a page belongs to. BannerImageAdapter is
 * the URL-based variant: it loads each image with Picasso from a list of BannerImageViewModel and
 * takes the dealer from the same entry.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using NavigationDrawerLayout.Fragments;
using NavigationDrawerLayout.Model;
using Square.Picasso;

namespace NavigationDrawerLayout.Adapter
{
    // A pager of dealers' banners: each page an image; a tap shows that dealer's name and mobile.
    public abstract class DealerBannerAdapter : PagerAdapter
    {
        protected Activity _context;
        protected DealerBannerAdapter(Activity context)
        {
            _context = context;
        }

        protected abstract void ShowImage(ImageView imageView, int position);

        protected abstract Bundle Dealer(int position);

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            // InstantiateItem returns the ImageView itself as the page key, so a reference
            // comparison identifies the page.
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var imageView = new ImageView(_context);
            ShowImage(imageView, position);
            // Dealer(position) is evaluated at tap time, using the position captured when the page
            // was created.
            imageView.Click += (sender, e) =>
            {
                BannerDialogFragment dialogFragment = BannerDialogFragment.NewInstance(Dealer(position));
                dialogFragment.Show(_context.FragmentManager.BeginTransaction(), "Dialog Fragment");
            };
            // The view has to be added to the container here; DestroyItem later removes this same
            // view when the pager drops the page.
            container.AddView(imageView);
            return imageView;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView((View)@object);
        }

        /// <summary>
        /// Packs the name and number under the keys "UserName" and "MobileNo", which
        /// BannerDialogFragment.NewInstance receives.
        /// </summary>
        protected static Bundle DealerBundle(string userName, string mobileNo)
        {
            var bundle = new Bundle();
            bundle.PutString("UserName", userName);
            bundle.PutString("MobileNo", mobileNo);
            return bundle;
        }
    }

    public class BannerImageAdapter : DealerBannerAdapter
    {
        List<BannerImageViewModel> _banners;
        public BannerImageAdapter(Activity context, List<BannerImageViewModel> banners) : base(context)
        {
            _banners = banners;
        }

        public override int Count
        {
            get { return _banners.Count; }
        }

        protected override void ShowImage(ImageView imageView, int position)
        {
            // Picasso loads asynchronously, so a page can appear blank until its download
            // finishes.
            Picasso.With(_context).Load(_banners[position].BannerImageUrl).Into(imageView);
        }

        protected override Bundle Dealer(int position)
        {
            return DealerBundle(_banners[position].UserName, _banners[position].MobileNo);
        }
    }
}
