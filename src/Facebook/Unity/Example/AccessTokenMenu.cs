/*
 * Example menu with one button that asks FB.Mobile to refresh the current access token.
 */
namespace Facebook.Unity.Example
{
    using Facebook.Unity;

    internal class AccessTokenMenu : MenuBase
    {
        protected override void GetGui()
        {
            if (this.Button("Refresh Access Token"))
            {
                FB.Mobile.RefreshCurrentAccessToken(this.HandleResult);
            }
        }
    }
}
