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
    public class BannerImageAdapter : PagerAdapter
    {
        Activity _context;
        List<BannerImageViewModel> _banners;
        public BannerImageAdapter(Activity context, List<BannerImageViewModel> banners)
        {
            _context = context;
            _banners = banners;
        }

        public override int Count
        {
            get { return _banners.Count; }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var banner = _banners[position];
            var imageView = new ImageView(_context);
            Picasso.With(_context).Load(banner.BannerImageUrl).Into(imageView);
            imageView.Click += (sender, e) =>
            {
                var bundle = new Bundle();
                bundle.PutString("UserName", banner.UserName);
                bundle.PutString("MobileNo", banner.MobileNo);
                BannerDialogFragment dialogFragment = BannerDialogFragment.NewInstance(bundle);
                dialogFragment.Show(_context.FragmentManager.BeginTransaction(), "Dialog Fragment");
            };
            container.AddView(imageView);
            return imageView;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView((View)@object);
        }
    }
}
