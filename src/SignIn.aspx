<%@ Page Language="C#" Inherits="SignIn" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Sign In</title>
</head>
<body>
    <form id="Form1" runat="server">
        <asp:Label ID="lblMessage" runat="server" />
        <asp:Panel ID="pnlSignIn" runat="server" DefaultButton="btnSignIn">
            User id <asp:TextBox ID="txtUserId" runat="server" />
            <asp:Button ID="btnSignIn" runat="server" Text="Sign In" OnClick="btnSignIn_Click" />
        </asp:Panel>
        <asp:PlaceHolder ID="phMenu" runat="server" Visible="false">
            <!-- #include file="menu.inc" -->
        </asp:PlaceHolder>
    </form>
</body>
</html>
