using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Runtime.InteropServices;

namespace DorteRo.commonGUI
{
    // ── JS ↔ .NET Bridge for Authentication ──────────────────────

    [ComVisible(true)]
    public class AuthBridge
    {
        /// <summary>
        /// Gets true or false for each sign-in attempt, with or without a token.
        /// </summary>
        private readonly Action<bool> _onResult;
        public AuthBridge(Action<bool> onResult)
        {
            _onResult = onResult;
        }

        // Called after "Test Connection" succeeds (no token yet)
        public void LoginResult(bool success)
        {
            _onResult.Invoke(success);
        }

        // Called after successful login — receives JWT token
        public void LoginResultWithToken(bool success, string token)
        {
            if (success)
            {
                // The token is stored in memory only; nothing here saves the settings. A failed
                // sign-in leaves the earlier token in place.
                Properties.Settings.Default["AuthToken"] = token;
            }
            _onResult.Invoke(success);
        }
    }
}
