// Client object of a PopupPanel: PopupPanel.OnPreRender creates one per popup with the popup's
// client ID prefix, e.g. new Solsatia.Popup('ctl00_p1_').
var Solsatia = window.Solsatia || { zIndex: 1000 };

Solsatia.Popup = function (prefix) {
    this.container = document.getElementById(prefix + 'PopupContainer');
    this.header = document.getElementById(prefix + 'PopupHeader');
    this.body = document.getElementById(prefix + 'PopupBody');
    this.footer = document.getElementById(prefix + 'PopupFooter');
};

Solsatia.Popup.prototype = {
    // Hides the popup the way PopupPanel applies Visible: with the container's CSS visibility.
    close: function () {
        this.container.style.visibility = 'hidden';
    },
    // Brings this popup in front of the other popups on the page.
    focus: function () {
        this.container.style.zIndex = ++Solsatia.zIndex;
    },
    // Fits the body to the container's size, between header and footer (either may be hidden).
    resize: function () {
        var height = this.container.clientHeight;
        if (this.header) height -= this.header.offsetHeight;
        if (this.footer) height -= this.footer.offsetHeight;
        this.body.style.height = Math.max(height, 0) + 'px';
    }
};
