<%@ Page Language="C#" %>
<%@ Register Assembly="PrilaVia" Namespace="Solrovik.Tmd.ServerControls" TagPrefix="tmd" %>
<!DOCTYPE html>
<script runat="server">
    void limited_Load(object sender, EventArgs e) { loaded.Text = "Load raised"; }
</script>
<%-- The tests' own page: the configurations that the example does not show. --%>
<html>
<head>
    <link rel="stylesheet" type="text/css" href="<%= PopupPanel.GetCssWebResourceUrl(this) %>" />
</head>
<body>
    <form id="form" runat="server">
        <tmd:PopupPanel ID="hidden" runat="server" ShowButtonTwo="true" />
        <tmd:PopupPanel ID="bare" runat="server" Visible="true" ShowHeader="false" ShowFooter="false"
            Resizable="false" OffsetX="500px" OffsetY="20px" Width="250px" Height="120px">
            <ContentTemplate>Body without header</ContentTemplate>
        </tmd:PopupPanel>
        <tmd:PopupPanel ID="limited" runat="server" Visible="true" HeaderText="Limited" OffsetX="20px" OffsetY="20px" OnLoad="limited_Load"
            MinimumWidth="250" MinimumHeight="150" MaximumWidth="400" MaximumHeight="300" />
        <asp:Label ID="loaded" runat="server" />
    </form>
</body>
</html>
