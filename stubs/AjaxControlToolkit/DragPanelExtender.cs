// Stand-in for the AjaxControlToolkit package's DragPanelExtender, which the NuGet registry here
// does not serve: own code written from PopupPanel's calls. Pressing the mouse on the handle
// element and moving it moves the target element.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class DragPanelExtender : Control
    {
        const string Script = @"
function AjaxControlToolkit_drag(targetId, handleId) {
  var t = document.getElementById(targetId), h = document.getElementById(handleId);
  if (!t || !h) return;
  h.style.cursor = 'move';
  h.addEventListener('mousedown', function (e) {
    if (e.button !== 0 || /^(INPUT|TEXTAREA|SELECT|BUTTON|A)$/.test(e.target.tagName)) return;
    var x = e.clientX - t.offsetLeft, y = e.clientY - t.offsetTop;
    document.onmousemove = function (e) {
      t.style.left = (e.clientX - x) + 'px';
      t.style.top = (e.clientY - y) + 'px';
      return false;
    };
    document.onmouseup = function () { document.onmousemove = document.onmouseup = null; };
    e.preventDefault();
  });
}";

        public string TargetControlID { get; set; }
        public string DragHandleID { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string target = NamingContainer.FindControl(TargetControlID).ClientID;
            string handle = NamingContainer.FindControl(DragHandleID).ClientID;
            Page.ClientScript.RegisterClientScriptBlock(typeof(DragPanelExtender), "drag", Script, true);
            Page.ClientScript.RegisterStartupScript(typeof(DragPanelExtender), ClientID,
                "AjaxControlToolkit_drag('" + target + "', '" + handle + "');", true);
        }
    }
}
