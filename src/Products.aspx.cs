/*
 * Lists stored products in the RpProducts repeater and adds new ones from a form, with each
 * handler using its own short-lived LevgeContext. The first load binds the list; a save inserts a
 * row, rebinds and clears the inputs.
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

public partial class Products : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request queries here, not postbacks.
        if (!IsPostBack)
        {
            using (LevgeContext db = new LevgeContext())
            {             
                List<WebOfferSystem.Core.Models.Product> ProductList = db.Products.ToList();
                RpProducts.DataSource = ProductList;
                RpProducts.DataBind();
            }

        }
    }

    protected void BuProductSave_ServerClick(object sender, EventArgs e)
    {
        // The name needs at least 3 characters and the unit at least 1; shorter input is silently
        // ignored.
        if (TbProductName.Value.Length > 2 && TbUnit.Value.Length > 0)
        {
            using (LevgeContext db = new LevgeContext())
            {
                var Product = new WebOfferSystem.Core.Models.Product { ProductName = TbProductName.Value, ProductUnit = TbUnit.Value };
                db.Products.Add(Product);
                db.SaveChanges();
                // Re-reading after SaveChanges lists the new row too.
                List<WebOfferSystem.Core.Models.Product> ProductList = db.Products.ToList();
                RpProducts.DataSource = ProductList;
                RpProducts.DataBind();
                TbProductName.Value = "";
                TbUnit.Value = "";
            }
        }
    }
}
