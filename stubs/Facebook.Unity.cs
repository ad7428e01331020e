// Stand-in for the Facebook SDK for Unity (Facebook.Unity) and its example scaffolding (MenuBase,
// LogView), as the example menus call them. No app is connected and no one is signed in: each call
// answers with a result that says so, and nothing is sent.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity {
	public interface IResult {
		string Error { get; }
	}
	public interface IAppLinkResult : IResult { }
	public interface IAccessTokenRefreshResult : IResult { }

	public delegate void FacebookDelegate<T> (T result) where T : IResult;

	class NotSignedIn : IAppLinkResult, IAccessTokenRefreshResult {
		public NotSignedIn (string call) { Error = call + ": no one is signed in"; }
		public string Error { get; }
	}

	public static class Constants {
		public static bool IsMobile { get; set; }
	}

	public static class AppEventName {
		public const string AchievementUnlocked = "AchievementUnlocked";
	}

	public static class AppEventParameterName {
		public const string Description = "Description";
	}

	public static class FB {
		public static string AppId { get; set; } = "";

		public static void LogAppEvent (string logEvent, float? valueToSum, Dictionary<string, object> parameters) { }
		public static void GetAppLink (FacebookDelegate<IAppLinkResult> callback) { callback (new NotSignedIn ("GetAppLink")); }

		public static class Mobile {
			public static void RefreshCurrentAccessToken (FacebookDelegate<IAccessTokenRefreshResult> callback) {
				callback (new NotSignedIn ("RefreshCurrentAccessToken"));
			}
			public static void FetchDeferredAppLinkData (FacebookDelegate<IAppLinkResult> callback) {
				callback (new NotSignedIn ("FetchDeferredAppLinkData"));
			}
		}
	}
}

namespace Facebook.Unity.Example {
	// A menu draws its buttons from OnGUI; a result goes into Status and the log.
	public abstract class MenuBase : MonoBehaviour {
		public string Status { get; protected set; }

		protected abstract void GetGui ();
		protected bool Button (string label) { return GUILayout.Button (label); }
		protected void HandleResult (IResult result) {
			Status = result.Error ?? "Success";
			LogView.AddLog (Status);
		}
		void OnGUI () { GetGui (); }
	}

	// The log window is the console.
	public static class LogView {
		public static void AddLog (string log) { Debug.Log (log); }
	}
}
