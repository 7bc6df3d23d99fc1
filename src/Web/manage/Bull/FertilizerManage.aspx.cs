/*
 * Shows the fertilizer records 15 at a time and deletes one when the query string carries
 * menu=delete with an ID. The delete runs before Select_All, so the listing reflects it at once.
 * Page_list resolves the wanted page from the posted DropDownList1 value or else the CurrentPage
 * query value, binds that slice to the repeater, and fills the total, page count, page size and
 * navigation links.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using BLL = EvreTix.BLL;

public partial class manage_Bull_FertilizerManage : System.Web.UI.Page
{
    /// <summary>
    /// Business object for fertilizer records, used for both the delete and the full listing.
    /// </summary>
    BLL.B_Bull_Fertilizer fll = new BLL.B_Bull_Fertilizer();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        BLL.B_Admin ad = new BLL.B_Admin(); ad.CheckIsLogin();
        if (Request.QueryString["menu"] != null)
        {
            if (Request.QueryString["menu"] == "delete")
            {
                int ID=DataConverter.CLng(Request.QueryString["ID"]);
                fll.DeleteByGroupID(ID);
            }
        }
        DataTable dt = fll.Select_All();
        Page_list(dt);
    }
    //分页
    public void Page_list(DataTable dt)
    {
        int CurrentPages;
        int CurrentPage = 0;
        // A posted page choice takes precedence; a null value converts to 0, while non-numeric
        // text makes Convert.ToInt32 throw.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = System.Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = System.Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        CurrentPages = CurrentPage;
        if (CurrentPages <= 0)
        {
            CurrentPages = 1;
        }
        // Worked from the clamped page, so page 2 gives 1 and 3; the checks below pull both back
        // into range.
        int upPage = CurrentPages - 1;
        int nextPage = CurrentPages + 1;
        int EndPage = 0;
        int pageCount = 0;
        int Pagesizes = 0;
        string AllNum = "0";
        if (dt != null)
        {
            PagedDataSource pds = new PagedDataSource();
            pds.DataSource = dt.DefaultView;
            pds.AllowPaging = true;
            pds.PageSize = 15;
            pds.CurrentPageIndex = CurrentPages - 1;
            this.Repeater1.DataSource = pds;
            this.Repeater1.DataBind();
            AllNum = dt.DefaultView.Count.ToString();
            pageCount = pds.PageCount;
            Pagesizes = pds.PageSize;
            EndPage = pageCount;
        }
        // With 20 rows pageCount is 2; on page 2 or any higher number the next link points at page
        // 2 and Downpage is disabled.
        if (pageCount <= CurrentPages)
        {
            nextPage = pageCount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (upPage <= 0)
        {
            upPage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        this.Allnum.Text = AllNum;
        // The links use the key Currentpage; Request.QueryString matches keys without regard to
        // case, so they reach the CurrentPage read above.
        this.Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        this.Nextpage.Text = "<a href=?Currentpage=" + upPage.ToString() + ">上一页</a>";
        this.Downpage.Text = "<a href=?Currentpage=" + nextPage.ToString() + ">下一页</a>";
        this.Endpage.Text = "<a href=?Currentpage=" + EndPage.ToString() + ">尾页</a>";
        this.Nowpage.Text = CurrentPages.ToString();
        this.PageSize.Text = pageCount.ToString();
        this.pagess.Text = Pagesizes.ToString();
        if (!this.Page.IsPostBack)
        {
            for (int i = 1; i <= pageCount; i++)
            {
                this.DropDownList1.Items.Add(i.ToString());
            }
        }
    }
}
