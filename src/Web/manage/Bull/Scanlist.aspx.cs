/*
 * Backs a paged list page: each request runs function.AccessRulo and then B_Admin.CheckIsLogin.
 * The fields declare the page's controls: a select-all check box, a repeater for rows, labels for
 * the total and page navigation, a drop-down and a batch-delete button.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;

public partial class manage_Bull_Scanlist : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected CheckBox Checkall;
    protected Repeater Repeater1;
    protected Label Allnum;
    protected Label Toppage;
    protected Label Nextpage;
    protected Label Downpage;
    protected Label Endpage;
    protected Label Nowpage;
    protected Label PageSize;
    protected Label pagess;
    protected DropDownList DropDownList1;
    protected Button BatchDel;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();

    }

}
