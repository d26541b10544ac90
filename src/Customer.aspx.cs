/*
 * Lists stored customers in the RpCustomers repeater and adds new ones from a form. Each handler
 * opens its own LevgeContext, which the using block disposes. The first request binds the list; a
 * save click inserts a row, rebinds from the database and clears the inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.Entity;
using WebOfferSystem.Core.Datas;

public partial class Customer : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip this query, so only the first request binds the list here.
        if (!IsPostBack)
        {
            using (LevgeContext db = new LevgeContext())
            {
                List<WebOfferSystem.Core.Models.Customer> CustomerList = db.Customers.ToList();
                RpCustomers.DataSource = CustomerList;
                RpCustomers.DataBind();
            }
        }
    }

    protected void BuCustomerSave_ServerClick(object sender, EventArgs e)
    {
        // The name needs at least 3 characters and the email at least 6; shorter input is silently
        // ignored.
        if (TbCustomerName.Value.Length > 2 && TbCustomerEmail.Value.Length > 5)
        {
            using (LevgeContext db = new LevgeContext())
            {
                var Customer = new WebOfferSystem.Core.Models.Customer { CustomerName = TbCustomerName.Value, CustomerEmail = TbCustomerEmail.Value };
                db.Customers.Add(Customer);
                db.SaveChanges();
                // Re-reading after SaveChanges makes the new row appear in the list.
                List<WebOfferSystem.Core.Models.Customer> CustomerList = db.Customers.ToList();
                RpCustomers.DataSource = CustomerList;
                RpCustomers.DataBind();
                TbCustomerEmail.Value = "";
                TbCustomerName.Value = "";
            }
        }
    }
}
