// Stand-in for the AjaxControlToolkit package's ResizableControlExtender, which the NuGet registry
// here does not serve: own code written from PopupPanel's calls. It adds a handle element with
// HandleCssClass inside the target; dragging the handle resizes the target within the minimum and
// maximum sizes, with ResizableCssClass on it meanwhile, and calls the global function named by
// OnClientResizing at each step.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ResizableControlExtender : Control
    {
        const string Script = @"
function AjaxControlToolkit_resize(targetId, handleClass, resizingClass, minW, minH, maxW, maxH, onResizing) {
  var t = document.getElementById(targetId), h = document.createElement('div');
  if (!t) return;
  h.className = handleClass;
  t.appendChild(h);
  h.addEventListener('mousedown', function (e) {
    if (e.button !== 0) return;
    var x = e.clientX - t.offsetWidth, y = e.clientY - t.offsetHeight, c = t.className;
    t.className = c + ' ' + resizingClass;
    document.onmousemove = function (e) {
      t.style.width = Math.min(Math.max(e.clientX - x, minW), maxW) + 'px';
      t.style.height = Math.min(Math.max(e.clientY - y, minH), maxH) + 'px';
      if (typeof window[onResizing] === 'function') window[onResizing]();
      return false;
    };
    document.onmouseup = function () { document.onmousemove = document.onmouseup = null; t.className = c; };
    e.preventDefault();
  });
}";

        public string TargetControlID { get; set; }
        public string ResizableCssClass { get; set; }
        public string HandleCssClass { get; set; }
        public int MinimumWidth { get; set; }
        public int MinimumHeight { get; set; }
        public int MaximumWidth { get; set; }
        public int MaximumHeight { get; set; }
        public string OnClientResizing { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string target = NamingContainer.FindControl(TargetControlID).ClientID;
            Page.ClientScript.RegisterClientScriptBlock(typeof(ResizableControlExtender), "resize", Script, true);
            Page.ClientScript.RegisterStartupScript(typeof(ResizableControlExtender), ClientID, string.Format(
                "AjaxControlToolkit_resize('{0}', '{1}', '{2}', {3}, {4}, {5}, {6}, '{7}');", target, HandleCssClass,
                ResizableCssClass, MinimumWidth, MinimumHeight, MaximumWidth, MaximumHeight, OnClientResizing), true);
        }
    }
}
