<%@ Page Language="C#" %>
<%@ Register Assembly="PrilaVia" Namespace="Solrovik.Tmd.ServerControls" TagPrefix="tmd" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        scriptManager.Scripts.Add(PopupPanel.GetJavaScriptReference());
    }

    protected void Popup_ButtonClick(object sender, EventArgs e)
    {
        TextBox name = (TextBox)popup.Content.FindControl("txtName");
        result.Text = Server.HtmlEncode(((Control)sender).ID + " pressed, typed: " + name.Text);
    }

    protected void Message_Click(object sender, EventArgs e)
    {
        MessageBox.Show(this, "A plain message.");
    }

    protected void TitledMessage_Click(object sender, EventArgs e)
    {
        MessageBox.Show(this, "A message with a title.", "Note");
    }

    protected void CustomMessage_Click(object sender, EventArgs e)
    {
        new MessageBox("Left-aligned text in a fixed size box.")
        {
            Title = "Custom", Width = 320, Height = 160, HasTextCentered = false, IsResizable = false
        }.Show(this);
    }
</script>
<!DOCTYPE html>
<html>
<head>
    <title>PopupPanel and MessageBox example</title>
    <link rel="stylesheet" type="text/css" href="<%= PopupPanel.GetCssWebResourceUrl(this) %>" />
</head>
<body>
    <form id="form" runat="server">
        <asp:ScriptManager ID="scriptManager" runat="server" />
        <p>
            <asp:Button ID="btnMessage" runat="server" Text="Message" OnClick="Message_Click" />
            <asp:Button ID="btnTitledMessage" runat="server" Text="Message with title" OnClick="TitledMessage_Click" />
            <asp:Button ID="btnCustomMessage" runat="server" Text="Custom message box" OnClick="CustomMessage_Click" />
            <asp:Label ID="result" runat="server" />
        </p>
        <tmd:PopupPanel ID="popup" runat="server" Visible="true" HeaderText="Example popup"
            OffsetX="40px" OffsetY="80px" Width="360px" Height="200px"
            ShowButtonOne="true" ShowButtonTwo="true" ShowButtonThree="true"
            ButtonOneText="Save" ButtonTwoText="Discard" ButtonThreeText="Apply"
            OnButtonOneServerClick="Popup_ButtonClick" OnButtonTwoServerClick="Popup_ButtonClick"
            OnButtonThreeServerClick="Popup_ButtonClick">
            <ContentTemplate>
                <p>Name: <asp:TextBox ID="txtName" runat="server" /></p>
            </ContentTemplate>
        </tmd:PopupPanel>
    </form>
</body>
</html>
