/*
 * Example menu whose single button logs an AchievementUnlocked app event with one description
 * parameter through FB.LogAppEvent. It then points the log view at the app's analytics page.
 */
namespace Facebook.Unity.Example
{
    using System.Collections.Generic;
    using Facebook.Unity;

    internal class AppEvents : MenuBase
    {
        protected override void GetGui()
        {
            if (this.Button("Log FB App Event"))
            {
                this.Status = "Logged FB.AppEvent";
                var logEvent = AppEventName.AchievementUnlocked;
                // Null means no numeric value is attached to the event.
                float? sampleValueNullable = null;
                var parameters = new Dictionary<string, object>
                {
                    { AppEventParameterName.Description, "Clicked 'Log AppEvent' button" },
                };
                FB.LogAppEvent(logEvent, sampleValueNullable, parameters);
                LogView.AddLog("You may see results showing up at https://www.facebook.com/analytics/" + FB.AppId);
            }
        }
    }
}
