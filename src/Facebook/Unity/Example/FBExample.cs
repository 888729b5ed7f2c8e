/*
 * Wraps Facebook SDK login and link sharing behind two public entry points. Each entry point
 * checks FB.IsInitialized and FB.IsLoggedIn; when a step is missing, the next step is chained into
 * the callback of Init or login so the steps run in order. The Init and hide callbacks only update
 * the inherited Status and LastResponse text, while login and share results go to HandleResult.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;

namespace Facebook.Unity.Example
{
    internal sealed class FBExample : MenuBase
    {
        /// <summary>
        /// Link, title, description and image passed to every ShareLink call; the link and image
        /// strings are parsed with new Uri on each call.
        /// </summary>
        private string shareLink = "https://play.google.com/store/apps/details?id=com.obralin.fightclub";
        private string shareTitle = "Fight Club - Fighting Revolution";
        private string shareDescription = "Fight club Mania: Fighting games";
        private string shareImage = "https://lh3.googleusercontent.com/t-Ohj5pJuYRoKU2mbm3srpiHUdv4kKvH_E3UYuDtJJ2dJUH8qb2kbxRFU0XCjxnj2bA=h310-rw";

        /// <summary>
        /// Init starts as soon as the object starts, so the entry points usually find the SDK
        /// already initialized.
        /// </summary>
        private void Start()
        {
            FB.Init(this.OnInitComplete, this.OnHideUnity);
            this.Status = "FB.Init() called with " + FB.AppId;
        }

        protected override bool ShowBackButton()
        {
            return false;
        }
        void Update()
        {
        }

        protected override void GetGui()
        {
        }

        /// <summary>
        /// Logs in; onLoggedIn runs from the login's result, and only when the user is logged in.
        /// </summary>
        private void CallFBLogin(Action onLoggedIn = null)
        {
            // Requests three read permissions. HandleResult receives every result, including
            // cancelled or failed ones, before onLoggedIn is considered.
            FB.LogInWithReadPermissions(new List<string>() { "public_profile", "email", "user_friends" }, result =>
            {
                this.HandleResult(result);
                if (onLoggedIn != null && FB.IsLoggedIn)
                {
                    onLoggedIn();
                }
            });
        }

        /// <summary>
        /// Separate login that requests a publish permission; its result goes only to HandleResult.
        /// </summary>
        private void CallFBLoginForPublish()
        {
            FB.LogInWithPublishPermissions(
                new List<string>() { "publish_actions" },
                this.HandleResult);
        }
        private void CallFBLogout()
        {
            FB.LogOut();
        }

        private void OnInitComplete()
        {
            this.Status = "Success - Check log for details";
            this.LastResponse = "Success Response: OnInitComplete Called\n";
            System.Text.StringBuilder sb = new System.Text.StringBuilder("Status: ");
            sb.AppendFormat("OnInitCompleteCalled IsLoggedIn='{0}' IsInitialized='{1}'", FB.IsLoggedIn, FB.IsInitialized);
        }

        /// <summary>
        /// Records the visibility flag passed by the SDK in LastResponse.
        /// </summary>
        private void OnHideUnity(bool isGameShown)
        {
            this.Status = "Success - Check log for details";
            this.LastResponse = string.Format("Success Response: OnHideUnity Called {0}\n", isGameShown);
        }


        public void facebookloginExample()
        {

            if (FB.IsInitialized)
            {

                CallFBLogin();
            }
            else
            {
                // Init returns before it has finished, so the login waits for its callback.
                FB.Init(() => { this.OnInitComplete(); CallFBLogin(); }, this.OnHideUnity);
                this.Status = "FB.Init() called with " + FB.AppId;
            }

                // Overwrites the Status set on either branch above, so this message is the one
                // that remains.
                Status = "Login called";
        }

        /// <summary>
        /// Shares straight away if the SDK is initialized and logged in. Otherwise it logs in
        /// first, or initializes and then logs in, and shares from the final callback.
        /// </summary>
        public void facebookshareExample()
        {
            if (FB.IsInitialized)
            {
                if (FB.IsLoggedIn)
                {
                   // In the branches below, the share waits for Init and the login to complete.
                   FB.ShareLink(new Uri(shareLink), shareTitle, shareDescription, new Uri(shareImage), callback: HandleResult);
                }
                else
                {
                    CallFBLogin(() => FB.ShareLink(new Uri(shareLink), shareTitle, shareDescription, new Uri(shareImage), callback: HandleResult));
                }
            }
            else
            {
                FB.Init(() =>
                {
                    this.OnInitComplete();
                    CallFBLogin(() => FB.ShareLink(new Uri(shareLink), shareTitle, shareDescription, new Uri(shareImage), callback: HandleResult));
                }, this.OnHideUnity);
            }
        }
        

    }

}
