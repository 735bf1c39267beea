/*
 * Gives fragments a typed handle to their host activity, null when the host is not a MainActivity.
 */
using Android.App;

namespace NavigationDrawerLayout.Fragments
{
    public class FragmentBase : Fragment
    {
        public MainActivity ContainerActivity
        {
            get
            {
                return Activity as MainActivity;
            }
        }
    }
}
