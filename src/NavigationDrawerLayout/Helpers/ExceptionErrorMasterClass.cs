/*
 * Hands an error report to LoginHttpServices.PostExceptionErrorByUser, tagged with the app's
 * version code and a source prefixed "Mobile App :- ".
 */
using Android.App;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;

namespace NavigationDrawerLayout.Helpers
{
    public class ExceptionErrorMasterClass
    {
        /// <summary>
        /// Because the method is async void, it returns to the caller at the first await, and
        /// callers cannot await it or observe the outcome of the post.
        /// </summary>
        public async void PostError(string message, string mobileNo, int userId, string source)
        {
            LoginHttpServices services = new LoginHttpServices();
            ErrorInfoMasterViewModel errorobj = new ErrorInfoMasterViewModel();
            int versioncode = Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionCode;
            errorobj.UserId = userId;
            errorobj.ErrorDescription = message;
            errorobj.MobileNo = mobileNo;
            errorobj.VersionCode = versioncode.ToString();
            errorobj.ErrorSource = "Mobile App :- " + source;
            await services.PostExceptionErrorByUser(errorobj);
        }
    }
}
