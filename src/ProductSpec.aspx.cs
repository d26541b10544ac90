/*
 * Code-behind for the product spec page; its load handler is empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class ProductSpec : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
