using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Globalization;
using System.Web.UI.HtmlControls;
using System.Web;

namespace Solrovik.Tmd.ServerControls
{
    /// <summary>
    /// Builds a PopupPanel at request time, adds it to the page form, and registers a script that
    /// centers it in the browser window.
    /// </summary>
    public class MessageBox
    {
        #region Fields

        private string _message = string.Empty;
        /// <summary>
        /// The non-breaking space keeps the header line at its normal height when no title is
        /// given; it works because the header text is emitted unencoded.
        /// </summary>
        private string _title = "&nbsp;";
        private bool _hasTextCentered = true;
        private bool _isResizable = true;
        /// <summary>
        /// A value of 0 means "do not set", so the popup keeps its CSS or content-driven size.
        /// </summary>
        private Unit _width = 0;
        private Unit _height = 0;

        #endregion

        #region Constructors

        public MessageBox(string message)
        {
            this._message = message;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a boolean indicating if the pop-up window is resizable.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is resizable; otherwise, <c>false</c>.
        /// </value>
        public bool IsResizable
        {
            get { return _isResizable; }
            set { _isResizable = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether HTML text should be centered.
        /// </summary>
        /// <value><c>true</c> if has text centered; otherwise, <c>false</c>.</value>
        public bool HasTextCentered
        {
            get { return _hasTextCentered; }
            set { _hasTextCentered = value; }
        }
        /// <summary>
        /// Gets or sets a message box title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get { return this._title; }
            set { this._title = value; }
        }


        /// <summary>
        /// Gets or sets a pop-up window width.
        /// </summary>
        /// <value>The width.</value>
        public Unit Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Gets or sets a pop-up window height.
        /// </summary>
        /// <value>The height.</value>
        public Unit Height
        {
            get { return _height; }
            set { _height = value; }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Implements a pop-up message box using the PopupPanel control.
        /// </summary>
        public void Show(Page page)
        {
            // The hash code keys each instance's script and client variable separately. Two
            // instances that share a hash code on one page would collide, and the second script
            // would be ignored.
            Show("b" + (uint)this.GetHashCode(), "b" + (uint)this.GetHashCode(), page, _message, _title, _isResizable, _hasTextCentered, _width, _height);
        }

        /// <summary>
        /// Implements a pop-up message box using the PopupPanel control.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="message">The message.</param>
        public static void Show(Page page, string message)
        {
            Show(page, message, "&nbsp;");
        }

        /// <summary>
        /// Implements a pop-up message box using the PopupPanel control.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="message">The message.</param>
        /// <param name="title">Message box title.</param>
        public static void Show(Page page, string message, string title)
        {
            bool isResizable = true;
            bool hasTextCentered = true;
            Unit width = 0;
            Unit height = 0;
            // Every call through these static overloads uses the same script key and variable, so
            // only the first box per page request gets centered.
            Show("CenterSingleBox", "mbox", page, message, title, isResizable, hasTextCentered, width, height);
        }

        /// <summary>
        /// Dynamicly generates a pop-up message box.
        /// <remarks>Using ClientScriptManager.RegisterStartupScript().</remarks>
        /// </summary>
        /// <param name="scriptKey">The script key.</param>
        /// <param name="mboxClientName">Name of the mbox client.</param>
        /// <param name="page">The page.</param>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="isResizable">if set to <c>true</c> [is resizable].</param>
        /// <param name="hasTextCentered">if set to <c>true</c> [has text centered].</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        private static void Show(string scriptKey, string mboxClientName, Page page, string message, string title, bool isResizable, bool hasTextCentered, Unit width, Unit height)
        {
            PopupPanel popup = new PopupPanel();
            popup.HeaderText = title;
            popup.OffsetX = "300px";
            popup.OffsetY = "100px";

            popup.ShowButtonOne = true;
            popup.ButtonOneText = "OK";

            popup.Visible = true;
            popup.Resizable = isResizable;

            // Comparison against 0 relies on the implicit int to Unit conversion, which creates a
            // pixel unit, so "0%" and similar values still count as set.
            if (width != 0) popup.Width = width;
            if (height != 0) popup.Height = height;

            HtmlGenericControl divMessage = new HtmlGenericControl("div");
            divMessage.Style.Add("padding", "5px");
            if (hasTextCentered == true) divMessage.Style.Add("text-align", "center");
            // The message is inserted as raw HTML, not encoded, so callers can pass markup.
            divMessage.InnerHtml = message;

            popup.Content.Controls.Add(divMessage);

            // The page needs a server-side form; Page.Form is null without one. Adding the popup
            // this late, after Load, makes it catch up on its lifecycle events, so its OnLoad and
            // OnPreRender still run.
            page.Form.Controls.Add(popup);


            // ClientID is read only after the popup is in the form, so it includes the parent
            // naming prefixes. The handler returns false, so the OK button closes on the client
            // and never posts back.
            popup.ButtonOneOnClick = popup.ClientID + "Obj.close(); return false;";

            CultureInfo ci = System.Globalization.CultureInfo.CurrentUICulture;
            // Braces are doubled because the script goes through string.Format. Centering is
            // skipped where documentElement.clientWidth is unavailable or zero. Example: window
            // 1000x800 with a 400x200 popup gives left 300px and top 300px.
            string script = @"
var winW,winH;
if (document.documentElement && document.documentElement.clientWidth){{
 winW = document.documentElement.clientWidth;
 winH = document.documentElement.clientHeight;
 {0} = document.getElementById('{1}_PopupContainer');
 window.status = winH + ' - ' + {0}.scrollHeight + ' | ' + {0}.offsetHeight;
 {0}.style.top = (winH - {0}.offsetHeight) / 2 + 'px';
 {0}.style.left = (winW - {0}.offsetWidth) / 2 + 'px';
}}";
            // Format string and clientId
            script = string.Format(ci, script,
                                   mboxClientName, // single message box client js variable
                                   popup.ClientID); // popup client ID

            // Type.GetType by name returns null if this class is renamed or moved to another
            // namespace; typeof would track such changes.
            page.ClientScript.RegisterStartupScript(System.Type.GetType("Solrovik.Tmd.ServerControls.MessageBox"), scriptKey, script, true); 
        }
        #endregion
    }
}
