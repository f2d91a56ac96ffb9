<%@ Page Language="C#" MasterPageFile="~/app-frame.master" Inherits="DisplayGrid" %>
<asp:Content ID="Content3" ContentPlaceHolderID="ContentPlaceHolder3" runat="server">
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Panel ID="pnlGrid" runat="server">
        <div class="Dynamic_PageHeaderRow"><asp:Label ID="lblHeader" runat="server" /> <asp:HyperLink ID="lnkAdd" runat="server" Text="Add" /></div>
        <asp:Table ID="tblGrid" runat="server" CssClass="Grid" CellPadding="3" />
    </asp:Panel>
</asp:Content>
