<%@ Page MasterPageFile="~/Site.master" CodeFile="Customer.aspx.cs" Inherits="Customer" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<input id="TbCustomerName" runat="server" placeholder="Name" />
<input id="TbCustomerEmail" runat="server" placeholder="Email" />
<button id="BuCustomerSave" runat="server" onserverclick="BuCustomerSave_ServerClick">Save</button>
<asp:Repeater ID="RpCustomers" runat="server"><ItemTemplate>
<p><%# HttpUtility.HtmlEncode(Eval("CustomerName")) %>, <%# HttpUtility.HtmlEncode(Eval("CustomerEmail")) %></p>
</ItemTemplate></asp:Repeater>
</asp:Content>
