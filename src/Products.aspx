<%@ Page MasterPageFile="~/Site.master" CodeFile="Products.aspx.cs" Inherits="Products" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<input id="TbProductName" runat="server" placeholder="Name" />
<input id="TbUnit" runat="server" placeholder="Unit" />
<button id="BuProductSave" runat="server" onserverclick="BuProductSave_ServerClick">Save</button>
<asp:Repeater ID="RpProducts" runat="server"><ItemTemplate>
<p><%# HttpUtility.HtmlEncode(Eval("ProductName")) %> (<%# HttpUtility.HtmlEncode(Eval("ProductUnit")) %>)</p>
</ItemTemplate></asp:Repeater>
</asp:Content>
