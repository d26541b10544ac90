<%@ Page MasterPageFile="~/Site.master" CodeFile="Default.aspx.cs" Inherits="_Default" %>
