<%@ Page Language="C#" MasterPageFile="~/app-frame.master" Inherits="app_frame_help" %>
<asp:Content ID="Content3" ContentPlaceHolderID="ContentPlaceHolder3" runat="server">
    <asp:Label ID="lbl_message" runat="server" />
    <table id="tblcontrols" runat="server" width="100%">
        <tr>
            <td colspan="2" class="Dynamic_PageHeaderRow"><asp:Label ID="lblHeader" runat="server" Text="Help Kit - Add" /></td>
        </tr>
        <tr>
            <td>Help Id</td>
            <td><asp:TextBox ID="p_help_help_id" runat="server" /> <img alt="Required Field" src="Images/star.gif" /></td>
        </tr>
        <tr>
            <td>Title</td>
            <td><asp:TextBox ID="p_help_help_title" runat="server" Width="300px" /> <img alt="Required Field" src="Images/star.gif" /></td>
        </tr>
        <tr>
            <td>Category</td>
            <td><asp:DropDownList ID="p_help_help_category" runat="server" /></td>
        </tr>
        <tr>
            <td>Sequence</td>
            <td><asp:TextBox ID="p_help_help_seq" runat="server" /></td>
        </tr>
        <tr>
            <td>Text</td>
            <td>
                <asp:TextBox ID="p_help_help_desc" runat="server" TextMode="MultiLine" Rows="8" Width="500px" />
                <textarea id="fred" runat="server" visible="false"></textarea>
            </td>
        </tr>
        <tr>
            <td>Owner</td>
            <td id="tdownerid" runat="server">
                <asp:TextBox ID="txt_p_help_owner_id" runat="server" />
                <asp:HiddenField ID="p_help_owner_id" runat="server" />
                <asp:DropDownList ID="dd_p_help_owner_id" runat="server" Visible="false" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td>
                <input type="submit" id="btnSave" runat="server" value="Save" onserverclick="btnSave_ServerClick" />
                <input type="submit" id="btnUpdate" runat="server" value="Save" onserverclick="btnUpdate_ServerClick" />
                <input type="button" id="btnReset" runat="server" value="Reset" onserverclick="btnreset_ServerClick" />
                <asp:HiddenField ID="p_help_af_row_id" runat="server" />
                <asp:HiddenField ID="hfRequestURL" runat="server" />
            </td>
        </tr>
    </table>
</asp:Content>
