/*
 * On each load, applies the access check followed by the admin login check, and does no further
 * work in this handler.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using BLL = EvreTix.BLL;

public partial class manage_Bull_Treasures : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        BLL.B_Admin ad = new BLL.B_Admin(); ad.CheckIsLogin();
    }
}
