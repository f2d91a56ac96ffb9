<%@ Page Language="C#" Inherits="LookUp" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Lookup</title>
    <script type="text/javascript" src="scripts/app.js"></script>
</head>
<body>
    <form id="Form1" runat="server">
        <asp:Label ID="lblMessage" runat="server" />
        <asp:Table ID="tblLookup" runat="server" CellPadding="3" />
    </form>
</body>
</html>
