using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using NavigationDrawerLayout.Activities;
using NavigationDrawerLayout.Fragments;

namespace NavigationDrawerLayout.Adapter
{
    public class BannerAdapter : PagerAdapter
    {
        Activity _context;
        BannerCatalog _catalog;
        public BannerAdapter(Activity context, BannerCatalog catalog)
        {
            _context = context;
            _catalog = catalog;
        }

        public override int Count
        {
            get { return _catalog.NumTrees; }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var page = _catalog[position];
            var imageView = new ImageView(_context);
            imageView.SetImageResource(page.ImageID);
            imageView.Click += (sender, e) =>
            {
                var bundle = new Bundle();
                bundle.PutString("UserName", page.name);
                bundle.PutString("MobileNo", page.mobile);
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

    public class ImageAdapter : BannerAdapter
    {
        public ImageAdapter(Activity context, TreeCatalog catalog) : base(context, catalog)
        {
        }
    }
}
