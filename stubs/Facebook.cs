// Stand-in for the Facebook SDK (Facebook.Unity.FB, its callback and result types, and the
// example base class Facebook.Unity.Example.MenuBase): no network and no account. Init, login,
// logout and share each write a line and call back at once; login marks the user logged in with
// the asked permissions, and a share calls back with its link.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();

	public delegate void HideUnityDelegate(bool isUnityShown);

	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string RawResult { get; }
	}

	public interface ILoginResult : IResult
	{
	}

	public interface IShareResult : IResult
	{
	}

	sealed class Result : ILoginResult, IShareResult
	{
		public string RawResult { get; set; }
	}

	public static class FB
	{
		/// <summary>
		/// The app id that the host gives.
		/// </summary>
		public static string AppId { get; set; }

		public static bool IsInitialized { get; private set; }

		public static bool IsLoggedIn { get; private set; }

		/// <summary>
		/// The permissions of the current login.
		/// </summary>
		public static IEnumerable<string> Permissions { get; private set; } = new string[0];

		internal static void Reset()
		{
			IsInitialized = IsLoggedIn = false;
			Permissions = new string[0];
		}

		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null)
		{
			IsInitialized = true;
			Debug.Log("FB.Init " + AppId);
			if (onInitComplete != null)
			{
				onInitComplete();
			}
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			LogIn(permissions, callback);
		}

		public static void LogInWithPublishPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			LogIn(permissions, callback);
		}

		public static void LogOut()
		{
			IsLoggedIn = false;
			Permissions = new string[0];
			Debug.Log("FB logout");
		}

		public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			Debug.Log("FB share " + contentURL);
			if (callback != null)
			{
				callback(new Result { RawResult = "shared " + contentURL });
			}
		}

		static void LogIn(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			IsLoggedIn = true;
			Permissions = new List<string>(permissions ?? new string[0]);
			Debug.Log("FB login " + string.Join(",", Permissions));
			if (callback != null)
			{
				callback(new Result { RawResult = "logged in with " + string.Join(",", Permissions) });
			}
		}
	}
}

namespace Facebook.Unity.Example
{
	public abstract class MenuBase : MonoBehaviour
	{
		public string Status { get; protected set; }

		public string LastResponse { get; protected set; }

		/// <summary>
		/// Puts the result's text into LastResponse and Status.
		/// </summary>
		protected void HandleResult(IResult result)
		{
			LastResponse = result.RawResult;
			Status = result.RawResult;
		}

		protected abstract bool ShowBackButton();

		protected abstract void GetGui();
	}
}
