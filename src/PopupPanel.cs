using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Web.UI.HtmlControls;
using System.Web;

[assembly: WebResource("PrilaVia.js.PrilaVia.js", "text/javascript")]
[assembly: WebResource("PrilaVia.css.popup.css", "text/css")]
[assembly: WebResource("PrilaVia.images.closeWindow.JPG", "image/jpeg")]

namespace Solrovik.Tmd.ServerControls
{
    /// <summary>
    /// Child controls are built by CreateChildControls rather than parsed from markup; the only
    /// templated content is ContentTemplate, instantiated into the body panel.
    /// </summary>
    [System.Web.UI.PersistChildren(true)]
    public class PopupPanel : CompositeControl
    {
        #region Variables

        ITemplate _contentTemplate;
        /// <summary>
        /// Holds the requested initial visibility. It is applied only as the CSS visibility style
        /// in OnPreRender, so the control itself always renders.
        /// </summary>
        bool _visible;

        Panel _popupContainer;
        Panel _popupHeader;
        Panel _popupBody;
        Panel _popupFooter;

        HtmlInputButton _btnOne;
        HtmlInputButton _btnTwo;
        HtmlInputButton _btnThree;

        DragPanelExtender _dragPanelExtender;
        ResizableControlExtender _resizableControlExtender;

        HtmlImage _closeImage;
        HtmlGenericControl _titleDiv;

        /// <summary>
        /// Raw CSS lengths written into the container's left and top styles in OnLoad, so they need
        /// a unit, e.g. "200px".
        /// </summary>
        private string _offsetX = "10px";
        private string _offsetY = "10px";

        private bool _resizable = true;

        #endregion

        #region Events definition

        private string _headerText = "HeaderText"; // title text

        /// <summary>
        /// On Click implementation of the <c>_btnOne</c>.
        /// </summary>
        private event EventHandler _buttonOneClick = null;
        /// <summary>
        /// On Click implementation of the <c>_btnTwo</c>.
        /// </summary>
        private event EventHandler _buttonTwoClick = null;
        /// <summary>
        /// On Clcik implementaion of the <c>_btnThree</c>.
        /// </summary>
        private event EventHandler _buttonThreeClick = null;

        /// <summary>
        /// Callback function that is raised when the first button in the footer is clicked.
        ///
        /// Please use this function for processing button click events raised by this control.
        /// </summary>
        public event EventHandler ButtonOneServerClick
        {
            add { _buttonOneClick += value; }
            remove { _buttonOneClick -= value; }
        }
        /// <summary>
        /// Callback function that is raised when the second button in the footer is clicked.
        ///
        /// Please use this function for processing button click events raised by this control.
        /// </summary>
        public event EventHandler ButtonTwoServerClick
        {
            add { _buttonTwoClick += value; }
            remove { _buttonTwoClick -= value; }
        }
        /// <summary>
        /// Callback function that is raised when the third button in the footer is clicked.
        ///
        /// Please use this function for processing button click events raised by this control.
        /// </summary>
        public event EventHandler ButtonThreeServerClick
        {
            add { _buttonThreeClick += value; }
            remove { _buttonThreeClick -= value; }
        }

        #endregion


        #region Properties for this control definition


        /// <summary>
        /// Override Visible: the control is always rendered; the initial visibility is applied on the client side.
        /// </summary>
        [Category("Behavior"),
        Description("Whether the popup is visible initially.")]
        public override bool Visible
        {
            // Only the setter is overridden, so the getter still reads the base Visible value.
            // Setting false here never removes the popup from rendering; it only hides it with CSS
            // on the client.
            set { _visible = value; }
        }
        /// <summary>
        /// Insert own ID in template and implement INamingContainer interface 
        /// to access template controls directly from ASPX
        /// </summary>
        /// <exclude>
        /// Declare that this type is a container, and parent priority
        /// </exclude>
        [TemplateContainer(typeof(NamingContainerPanel))]
        [Browsable(false)]
        [DefaultValue(null)]
        [Description("The popup content template")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual ITemplate ContentTemplate
        {
            get { return _contentTemplate; }
            set { _contentTemplate = value; }
        }
        /// <summary>
        /// Overridable Controls getter. This control creates it's own encapsulated controls,
        /// and exposes the Content panel for us to add sub controls into.
        /// </summary>
        /// <exclude>
        /// Overridable Controls getter. This control has its own
        /// encapsulated controls and exposes the Content panel for us
        /// to add sub controls into.
        /// </exclude>
        public override ControlCollection Controls
        {
            get
            {
                // Building the children before any access keeps template controls and footer
                // buttons findable by outside code and during postback event routing.
                EnsureChildControls();
                return base.Controls;
            }
        }
        /// <summary>
        /// Maintains the panel containing the ContentTemplate.
        /// </summary>
        /// <remarks>
        /// When you're bored and don't have anything better to do than read
        /// this explanation...
        /// The problem with this especially troublesome little control is
        /// that it appears to have a mind of its own when it comes to hierarchy
        /// and the handling of controls in that hierarchy!  What I discovered
        /// was that if the "popupContainer" Panel gets added to the hierarchy before
        /// the ContentTemplate has had it's InstantiateIn called form within
        /// CreateChildControls, the Content panel and all of it's children become
        /// invisible to the outside world.
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Control Content
        {
            get
            {
                EnsureChildControls();
                // Returns the naming-container body, so controls added here get IDs scoped under
                // PopupBody and cannot clash with same-named controls elsewhere on the page.
                return _popupBody;
            }
        }

        /// <summary>
        /// <c>Width</c> of the popup.
        ///  
        /// </summary>
        [Category("Layout"),
        Description("Initial width")]
        public override Unit Width
        {
            set
            {
                // Width and height go on the inner container, which the extenders target, not on
                // this control's own element. Only the setter is overridden, so reading Width
                // returns the base value, not this size.
                EnsureChildControls();
                _popupContainer.Width = value;
            }
        }

        /// <summary>
        /// <c>Height</c> of the popup.
        /// </summary>
        [Category("Layout"),
        Description("Initial height")]
        public override Unit Height
        {
            set
            {
                EnsureChildControls();
                _popupContainer.Height = value;
            }
        }
        /// <summary>
        /// maximum width of popup when resizing.
        /// </summary>
        [Category("Layout"),
        Description("Maximum width")]
        public int MaximumWidth
        {
            get
            {
                EnsureChildControls();
                // These four size limits live on the extender, which CreateChildControls sets to
                // 200..1000 wide and 100..800 high. Any value set before the children exist would
                // be overwritten, which is why the children are ensured first.
                return _resizableControlExtender.MaximumWidth;
            }
            set
            {
                EnsureChildControls();
                _resizableControlExtender.MaximumWidth = value;
            }
        }
        /// <summary>
        /// maximum height of popup when resizing.
        /// </summary>
        [Category("Layout"),
        Description("Maximum height")]
        public int MaximumHeight
        {
            get
            {
                EnsureChildControls();
                return _resizableControlExtender.MaximumHeight;
            }
            set
            {
                EnsureChildControls();
                _resizableControlExtender.MaximumHeight = value;
            }
        }
        /// <summary>
        /// minimum width of popup when resizing.
        /// </summary>
        [Category("Layout"),
        Description("Minimum width")]
        public int MinimumWidth
        {
            get
            {
                EnsureChildControls();
                return _resizableControlExtender.MinimumWidth;
            }
            set
            {
                EnsureChildControls();
                _resizableControlExtender.MinimumWidth = value;
            }
        }
        /// <summary>
        /// minumum height of popup when resizing.
        /// </summary>
        [Category("Layout"),
        Description("Minimum height")]
        public int MinimumHeight
        {
            get
            {
                EnsureChildControls();
                return _resizableControlExtender.MinimumHeight;
            }
            set
            {
                EnsureChildControls();
                _resizableControlExtender.MinimumHeight = value;
            }
        }
        /// <summary>
        /// Boolean whether to display the header.
        /// <remark>
        /// With the header disabled the content section automatically becomes the drag handle.
        /// </remark>
        /// </summary>
        [Category("Appearance"),
        Description("Whether the header is visible")]
        public bool ShowHeader
        {
            get
            {
                EnsureChildControls();
                return _popupHeader.Visible;
            }
            set
            {
                EnsureChildControls();
                _popupHeader.Visible = value;
                // if the header has disappeared -> make content panel the drag handle
                if (value == false) _dragPanelExtender.DragHandleID = "PopupBody";
            }
        }

        /// <summary>
        /// The header to be displayed for the popup (i.e. the text in the header).
        /// </summary>
        [Category("Appearance"),
        DefaultValue("HeaderText"),
        Description("The title of the popup (i.e. the text in the header).")]
        public string HeaderText
        {
            get
            {
                EnsureChildControls();
                return _headerText;
            }
            set
            {
                EnsureChildControls();
                // The text is only stored here; it is turned into a literal in the title div
                // during OnPreRender, so changes made after PreRender are not shown.
                _headerText = value;
            }
        }
        /// <summary>
        /// Boolean whether the button panel at the bottom is displayed
        /// </summary>
        [DefaultValue(true)]
        [Category("Appearance"),
        Description("Defines whether the footer is visible")]
        public bool ShowFooter
        {
            get
            {
                EnsureChildControls();
                return _popupFooter.Visible;
            }
            set
            {
                EnsureChildControls();
                _popupFooter.Visible = value;
            }
        }
        /// <summary>
        /// Visibility whether the first button is displayed.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(false),
        Description("Whether the first button in the footer is visible")]
        public bool ShowButtonOne
        {
            get
            {
                EnsureChildControls();
                return _btnOne.Visible;
            }
            set
            {
                EnsureChildControls();
                _btnOne.Visible = value;
            }
        }
        /// <summary>
        /// Visibility whether the second button is displayed.
        /// </summary>
        [Category("Appearance"),
        Description("Whether the second button in the footer is visible"),
        DefaultValue(false)]
        public bool ShowButtonTwo
        {
            get
            {
                EnsureChildControls();
                return _btnTwo.Visible;
            }
            set
            {
                EnsureChildControls();
                _btnTwo.Visible = value;
            }
        }
        /// <summary>
        /// Visibility whether the third button is displayed.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(false),
        Description("Whether the third button in the footer is visible")]
        public bool ShowButtonThree
        {
            get
            {
                EnsureChildControls();
                return _btnThree.Visible;
            }
            set
            {
                EnsureChildControls();
                _btnThree.Visible = value;
            }
        }
        /// <summary>
        /// Text for the first button.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(""),
        Description("The text of the first button in the footer")]
        public string ButtonOneText
        {
            get
            {
                EnsureChildControls();
                return _btnOne.Value;
            }
            set
            {
                EnsureChildControls();
                _btnOne.Value = value;
            }
        }
        /// <summary>
        /// Text for the second button.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(""),
        Description("The text of the second button in the footer")]
        public string ButtonTwoText
        {
            get
            {
                EnsureChildControls();
                return _btnTwo.Value;
            }
            set
            {
                EnsureChildControls();
                _btnTwo.Value = value;
            }
        }
        /// <summary>
        /// Text for the third button.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(""),
        Description("The text of the third button in the footer")]
        public string ButtonThreeText
        {
            get
            {
                EnsureChildControls();
                return _btnThree.Value;
            }
            set
            {
                EnsureChildControls();
                _btnThree.Value = value;
            }
        }
        /// <summary>
        /// Callback function that is executed when the first button is clicked.
        /// </summary>
        [Category("Behavior"),
        Description("The server callback function of the first button in the footer")]
        public string ButtonOneOnClick
        {
            get
            {
                EnsureChildControls();
                return _btnOne.Attributes["onclick"];
            }
            set
            {
                EnsureChildControls();
                // Attributes.Add replaces any earlier onclick value rather than appending to it. A
                // handler ending in "return false" stops the button from posting back, so
                // ButtonOneServerClick will not fire.
                _btnOne.Attributes.Add("onclick", value);
            }
        }
        /// <summary>
        /// Callback function that is executed when the second button is clicked.
        /// </summary>
        [Category("Behavior"),
        Description("The server callback function of the second button in the footer")]
        public string ButtonTwoOnClick
        {
            get
            {
                EnsureChildControls();
                return _btnTwo.Attributes["onclick"];
            }
            set
            {
                EnsureChildControls();
                _btnTwo.Attributes.Add("onclick", value);
            }
        }
        /// <summary>
        /// Callback function that is executed when the third button is clicked.
        /// </summary>
        [Category("Behavior"),
        Description("The server callback function of the third button in the footer")]
        public string ButtonThreeOnClick
        {
            get
            {
                EnsureChildControls();
                return _btnThree.Attributes["onclick"];
            }
            set
            {
                EnsureChildControls();
                _btnThree.Attributes.Add("onclick", value);
            }
        }
        /// <summary>
        /// Horizontal offset from the left border that the popup appears at.
        ///
        /// Please note that the popup does not appear automatically centered because
        /// it is impossible to determine the current font size in the user's browser.
        /// </summary>
        [Category("Layout"),
        DefaultValue("10px"),
        Description("Horizontal offset, e.g. 200px")]
        public string OffsetX
        {
            get
            {
                // Offsets are copied into the container style in OnLoad, so changing them after
                // Load has no effect on that request.
                return _offsetX;
            }
            set
            {
                EnsureChildControls();
                _offsetX = value;
            }
        }
        /// <summary>
        /// Vertical offset from the top that the popup appears at.
        /// </summary>
        [Category("Layout"),
        DefaultValue("10px"),
        Description("Vertical offset, e.g. 200px")]
        public string OffsetY
        {
            get
            {
                return _offsetY;
            }
            set
            {
                EnsureChildControls();
                _offsetY = value;
            }
        }

        /// <summary>
        /// Whether the popup is resizable
        /// </summary>
        [Category("Behavior"),
        Description("Whether the popup is resizable")]
        public bool Resizable
        {
            get
            {
                return _resizable;
            }
            set
            {
                // Resizable is read only in OnPreRender. When it is false, resizing is disabled by
                // pointing the handle to a CSS class that does not exist, rather than by removing
                // the extender.
                _resizable = value;
            }
        }

        #endregion

        #region Event implementation
        /// <summary>
        /// Creates the child control hierarchy of the popup.
        /// </summary>
        protected override void CreateChildControls()
        {
            // The hierarchy is cleared and rebuilt, so properties set through EnsureChildControls
            // before this point are lost if CreateChildControls runs again, for example after a
            // call to ChildControlsCreated = false.
            base.CreateChildControls();

            // Always clear out our controls collection before
            // resetting it, this avoids the controls "doubling up"
            Controls.Clear();

            // instantiate all the objects
            
            _popupContainer = new Panel();
            // These server IDs are referenced by string in the extender TargetControlID and
            // DragHandleID and in GetDomPopupObjectId's "_PopupContainer" suffix. Renaming one
            // breaks the others.
            _popupContainer.ID = "PopupContainer";
            _popupContainer.CssClass = "popupContainer";

            _popupHeader = new Panel();
            _popupHeader.ID = "PopupHeader";
            _popupHeader.CssClass = "popupHeader";
            _popupHeader.ToolTip = "Drag Handle";

            _titleDiv = new HtmlGenericControl("div");
            _titleDiv.ID = "Title";
            _titleDiv.Attributes.Add("class", "popupTitle");
            _popupHeader.Controls.Add(_titleDiv);

            _closeImage = new HtmlImage();            
            // The close image is added before the title literal, so it comes first inside the
            // title div. The float:right style keeps it on the right edge.
            _titleDiv.Controls.Add(_closeImage);
            _closeImage.Attributes.Add("title", "Close"); // used to display "Close" on mousehover
            _closeImage.Attributes.Add("alt", "Close"); // used to display "Close" instead of close box if missing

            _closeImage.Style.Add("float", "right");
            _closeImage.Style.Add("margin-right", "5px");
            _closeImage.Style.Add("margin-top", "1px");
            
            // The body must be a naming container so that IDs inside the template do not collide
            // across several popups on one page.
            _popupBody = new NamingContainerPanel();
            _popupBody.ID = "PopupBody";
            _popupBody.CssClass = "popupBody";

            _popupFooter = new Panel();
            _popupFooter.ID = "PopupFooter";
            _popupFooter.CssClass = "popupFooter";

            _btnOne = new HtmlInputButton();
            _btnOne.ID = "btnOne";
            _btnOne.Value = "OK";
            _btnOne.Attributes.Add("class", "popupButton");
            // All buttons start hidden and are rendered only after the matching ShowButtonX is
            // set. Their default captions are OK, Cancel and Apply.
            _btnOne.Visible = false;
            _btnOne.ServerClick += new EventHandler(OnButtonOneServerClick);

            _btnTwo = new HtmlInputButton();
            _btnTwo.ID = "btnTwo";
            _btnTwo.Value = "Cancel";
            _btnTwo.Attributes.Add("class", "popupButton");
            _btnTwo.Visible = false;
            _btnTwo.ServerClick += new EventHandler(OnButtonTwoServerClick);

            _btnThree = new HtmlInputButton();
            _btnThree.ID = "btnThree";
            _btnThree.Value = "Apply";
            _btnThree.Attributes.Add("class", "popupButton");
            _btnThree.Visible = false;
            _btnThree.ServerClick += new EventHandler(OnButtonThreeServerClick);

            _dragPanelExtender = new DragPanelExtender();
            _dragPanelExtender.ID = "dpe";
            _dragPanelExtender.TargetControlID = "PopupContainer";
            _dragPanelExtender.DragHandleID = "PopupHeader";

            _resizableControlExtender = new ResizableControlExtender();
            _resizableControlExtender.ID = "rce";
            _resizableControlExtender.TargetControlID = "PopupContainer";
            _resizableControlExtender.ResizableCssClass = "resizingBox";
            _resizableControlExtender.HandleCssClass = "resizeHandle";
            // These are the default resize limits. The Minimum/Maximum properties overwrite them
            // after this method has run.
            _resizableControlExtender.MinimumWidth = 200;
            _resizableControlExtender.MinimumHeight = 100;
            _resizableControlExtender.MaximumWidth = 1000;
            _resizableControlExtender.MaximumHeight = 800;


            // Instantiate the ContentTemplate
            if (ContentTemplate != null)
            {
                // The template is instantiated before the container joins the control tree. The
                // Content remarks describe the body's children becoming unreachable when this
                // order is reversed.
                ContentTemplate.InstantiateIn(_popupBody);
            }

            // Finally, create the new hierarchy 
            this.Controls.Add(_popupContainer);
            _popupContainer.Controls.Add(_popupHeader);
            _popupContainer.Controls.Add(_popupBody);
            _popupContainer.Controls.Add(_popupFooter);
            _popupFooter.Controls.Add(_btnOne);
            _popupFooter.Controls.Add(_btnTwo);
            _popupFooter.Controls.Add(_btnThree);

            // The extenders are siblings of the container, not its children. They locate their
            // target by ID within this control's naming scope.
            Controls.Add(_dragPanelExtender);
            Controls.Add(_resizableControlExtender);
        }

        /// <summary>
        /// Handler for the first button being clicked.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event params.</param>
        protected void OnButtonOneServerClick(Object sender, EventArgs e)
        {
            // execute callbacks (raise events)
            if (_buttonOneClick != null) _buttonOneClick(sender, e);
        }
        /// <summary>
        /// Handler for the second button being clicked.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event params.</param>
        protected void OnButtonTwoServerClick(Object sender, EventArgs e)
        {
            // execute callbacks (raise events)
            if (_buttonTwoClick != null) _buttonTwoClick(sender, e);
        }
        /// <summary>
        /// Handler for the third button being clicked.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event params.</param>
        protected void OnButtonThreeServerClick(Object sender, EventArgs e)
        {
            // execute callbacks (raise events)
            if (_buttonThreeClick != null) _buttonThreeClick(sender, e);
        }
        /// <summary>
        /// OnLoad this instance of the control.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Loads the close icon and sets absolute positioning. This runs on every request,
            // including postbacks.
            Type type = this.GetType();
            ClientScriptManager manager = Page.ClientScript;

            // Make sure children are created
            EnsureChildControls();

            string imageResourceName = "PrilaVia.images.closeWindow.JPG";
            // The resource name must match the embedded-resource name in the assembly that
            // declares this type (or a subclass's assembly), or the image URL will not resolve.
            _closeImage.Src = manager.GetWebResourceUrl(type, imageResourceName);

            _popupContainer.Style.Add("position", "absolute");
            _popupContainer.Style.Add("left", _offsetX);
            _popupContainer.Style.Add("top", _offsetY);

            base.OnLoad(e);
        }
        /// <summary>
        /// PreRender this instance of the control
        /// <remarks>
        /// This code automatically registers the client side event handlers, css style files
        /// and other script libraries so client scripts access the popup the same way they
        /// would a regular JS function.
        /// </remarks>
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // figure out the name of the ID used on the client side
            string domPopupObjectId = GetDomPopupObjectId();

            // passed to the DOM the start of popup object variable
            string clientPopupObjectName = domPopupObjectId + "Obj"; 

            // Determine resizing properties
            _resizableControlExtender.OnClientResizing = GetResizingFunctionName();

            // assign a close event handler to the close image
            string functionCall = clientPopupObjectName + ".close(); return false;";
            // Returning false stops the image click from bubbling to anything that would post back
            // or navigate.
            _closeImage.Attributes.Add("onclick", functionCall);

            // focus on mouse down
            _popupContainer.Attributes.Add("onmousedown", clientPopupObjectName + ".focus(); return true;");
            
            // Setup title with combination of definied title and close server control image
            LiteralControl titleLiteral = new LiteralControl();
            // HeaderText is written as a raw literal without HTML encoding, so markup in it is
            // rendered as HTML. MessageBox relies on this for its "&nbsp;" title.
            titleLiteral.Text = HeaderText; // assign user defined text

            // A new literal is appended on every PreRender call. Rendering the same instance twice
            // in one request would therefore repeat the title.
            _titleDiv.Controls.Add(titleLiteral);
                        
            _popupContainer.Style.Add("visibility", _visible ? "visible" : "hidden");
            
            if(!_resizable) 
            {
                // No element carries this class, so no resize handle appears. The extender and the
                // OnClientResizing hook are still registered.
                _resizableControlExtender.HandleCssClass = "__naHandleCssClass";
            }

            // add the client side popup handling script references
            this.Page.ClientScript.RegisterClientScriptInclude( "PrilaViaJavaScript",
                         this.Page.ClientScript.GetWebResourceUrl( this.GetType(), "PrilaVia.js.PrilaVia.js"));

            // Create client side variable holding popup object
            ClientScriptManager csManager = this.Page.ClientScript;
            Type type = this.GetType();
            // Keying the script by the popup's ID lets several popups on one page each get their
            // own client object. A second registration with the same key is ignored.
            string key = "Create" + domPopupObjectId;

            // The client object receives the ID prefix with a trailing underscore, e.g.
            // "ctl00_p1_", and presumably appends child suffixes such as "PopupContainer" on the
            // client.
            string popupFunction = @"
var " + clientPopupObjectName + " = new Solsatia.Popup('" + domPopupObjectId + @"_');
";
            // Startup scripts run after the form markup, so the container element already exists
            // when the object is created.
            csManager.RegisterStartupScript(type, key, popupFunction,true);

            // create javascript functions
            string resizingFunction = GetResizingFunctionName();

            // handle resizing
            csManager.RegisterStartupScript(type, resizingFunction, "function " + resizingFunction + @"(){
" + clientPopupObjectName + @".resize();
}
", true);
            // The base call comes last, after every client-side hook has been attached to the
            // children.
            base.OnPreRender(e);
        }
        #endregion

        #region Public methodes
        /// <summary>
        /// Support function to retrieve the css file that this control uses. Returns a URL path to the style file
        /// </summary>
        public static string GetCssWebResourceUrl(Page page)
        {
            // A static helper so pages can link the stylesheet themselves; the control never
            // registers it on its own.
            string stylesheetResourceName = "PrilaVia.css.popup.css";
            Type type = typeof(PopupPanel);
            ClientScriptManager csManager = page.ClientScript;

            return csManager.GetWebResourceUrl(type, stylesheetResourceName);
        }
        /// <summary>
        /// Support function to retrieve the JavaScript file that this control uses.
        /// </summary>
        public static ScriptReference GetJavaScriptReference()
        {
            ScriptReference scriptReference = new ScriptReference();
            scriptReference.Assembly = "PrilaVia";
            scriptReference.Name = "PrilaVia.js.PrilaVia.js";
            return scriptReference;
        }
        #endregion


        #region Helper methodes

        /// <summary>
        /// Return the ID of the DOM object used to represent this control
        /// </summary>
        /// <returns>PopupContainer client (and naming container) ID</returns>
        private string GetDomPopupObjectId()
        {
            // Strips the container's own suffix from its ClientID to get this control's client ID.
            // If that text also appears earlier in the ID, every occurrence is removed.
            return _popupContainer.ClientID.Replace("_PopupContainer", String.Empty);
        }

        /// <summary>
        /// Determine name of the resizing function for client side initialisation.
        /// </summary>
        private string GetResizingFunctionName()
        {
            // The resize function is a global JavaScript function, so its name includes the unique
            // client ID to stay distinct per popup.
            return "resize_" + GetDomPopupObjectId();
        }
        #endregion
    }
    /// <summary>
    /// Class that implements an INamingContainer
    /// </summary>
    class NamingContainerPanel : Panel, INamingContainer
    {
        //--- Used to make the ContentTemplate of the popup visible on the page
    }
}
