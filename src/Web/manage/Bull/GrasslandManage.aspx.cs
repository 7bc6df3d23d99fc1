/*
 * Lists B_Game_GuserInfo rows fifteen per page in Repeater1, using the same paging scheme as
 * Page_list in GrassManage.aspx.cs. Three protected helpers take a user ID string and return that
 * user's Rank, Experience or Money as text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using EvreTix.Model;
using EvreTix.BLL;

public partial class manage_Bull_GrasslandManage : System.Web.UI.Page
{
    /// <summary>
    /// This instance is used only for the full list; the helpers each create their own.
    /// </summary>
    B_Game_GuserInfo ill = new B_Game_GuserInfo();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        EvreTix.BLL.B_Admin bll = new EvreTix.BLL.B_Admin();
        bll.CheckIsLogin();
        DataTable dt = ill.Select_All();
        Page_list(dt);
    }

    //会员等级
    protected string GetUserLevel(string UserID)
    {
        B_Game_GuserInfo bll = new B_Game_GuserInfo();
        M_Game_GuserInfo mll = bll.GetSelectByUserID(EvreTix.Common.DataConverter.CLng(UserID));
        return mll.Rank.ToString();
    }
    //会员经验
    protected string GetUserExperience(string UserID)
    {
        B_Game_GuserInfo bll = new B_Game_GuserInfo();
        M_Game_GuserInfo mll = bll.GetSelectByUserID(EvreTix.Common.DataConverter.CLng(UserID));
        return mll.Experience.ToString();
    }
    //会员金钱
    protected string GetUserMoney(string UserID)
    {
        B_Game_GuserInfo bll = new B_Game_GuserInfo();
        M_Game_GuserInfo mll = bll.GetSelectByUserID(EvreTix.Common.DataConverter.CLng(UserID));
        return mll.Money.ToString();
    }


    public void Page_list(DataTable dt)
    {
        int Current;
        int CurrentPage = 0;
        // The posted DropDownList1 choice takes priority over the CurrentPage query value. A
        // missing query value becomes 0 and then page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }


        Current = CurrentPage;
        if (Current <= 0)
        {
            Current = 1;
        }
        int lastpage = Current - 1;


        int totalPage = 0;
        int Total = 0;
        int Size = 0;
        string AllNum = "0";
        int nextPage = Current + 1;
        if (dt != null)
        {
            PagedDataSource ItemListPaged = new PagedDataSource();
            ItemListPaged.DataSource = dt.DefaultView;
            ItemListPaged.AllowPaging = true;
            ItemListPaged.PageSize = 15;
            // The index is zero-based, so page 2 shows rows 15 to 29 of the view.
            ItemListPaged.CurrentPageIndex = Current - 1;

            Repeater1.DataSource = ItemListPaged;
            Repeater1.DataBind();

            AllNum = dt.DefaultView.Count.ToString();//获取记录集总数量
            Total = ItemListPaged.PageCount;//总共分为几页
            Size = ItemListPaged.PageSize;
            totalPage = Total;
        }
        // Example: 31 rows make 3 pages. On page 3 the next link stays at 3 and is disabled. On
        // page 1 the previous link (Nextpage) is disabled with lastpage 0.
        if (Total <= Current)
        {
            //首页不显示下一页
            nextPage = Total;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (lastpage <= 0)
        {
            lastpage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        Allnum.Text = AllNum; //记录集总数量
        // The first-page link sends 0, which the clamp above turns into page 1.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + lastpage + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + nextPage + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + totalPage + ">尾页</a>";
        Nowpage.Text = Current.ToString();
        PageSize.Text = Total.ToString();
        pagess.Text = Size.ToString();
        // The dropdown is filled only on first load and kept across postbacks, so its items are
        // not duplicated.
        if (!Page.IsPostBack)
        {
            for (int i = 1; i <= Total; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
}
