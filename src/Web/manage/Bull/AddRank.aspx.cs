/*
 * Maintains level records, each holding a level name, a level number and an experience threshold.
 * A first request with menu=edit fills the form from the record named by the ID query value and
 * adds a hidden txt_ID field with its key; the submit handler inserts when that field is absent
 * from the post and updates otherwise. A second button generates a whole range of levels at once,
 * computing names and thresholds and updating any level whose name already exists.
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
using Model = EvreTix.Model;

public partial class manage_Bull_AddRank : System.Web.UI.Page
{
    /// <summary>
    /// Business object for level records, used by the edit load, the submit handler and the range
    /// generator.
    /// </summary>
    BLL.B_Bull_Exp ell=new BLL.B_Bull_Exp();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        BLL.B_Admin ad = new BLL.B_Admin(); ad.CheckIsLogin();
        if (!IsPostBack)
        {
            if (Request.QueryString["menu"] != null)
            {
                string menu = Request.QueryString["menu"];
                if (menu == "edit")//编辑模式
                {
                    int ID = DataConverter.CLng(Request.QueryString["ID"]);
                    Model.M_Bull_Exp mee = ell.GetSelect(ID);
                    this.LevelName.Text = mee.LevelName;
                    this.Levelnum.Text = mee.Levelnum.ToString();
                    this.ExpNum.Text = mee.ExpNum.ToString();
                    // Posted back as txt_ID, this field marks the next submit as an edit of that
                    // key.
                    HiddenField hd_id = new HiddenField();
                    hd_id.ID = "txt_ID";
                    hd_id.Value = mee.ID.ToString();
                    form1.Controls.Add(hd_id);
                }
            }
            else
            {
                this.lblText.Text = "添加等级";
            }
        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        Model.M_Bull_Exp mee;
        // No txt_ID in the post means the form was not opened in edit mode, so a new record is
        // inserted.
        if (Request.Form["txt_ID"] == null)
        {
            mee = new Model.M_Bull_Exp();
            mee.LevelName = this.LevelName.Text;
            mee.Levelnum = DataConverter.CLng(Levelnum.Text);
            mee.ExpNum = DataConverter.CLng(ExpNum.Text);
            ell.GetInsert(mee);
            this.Page.RegisterClientScriptBlock("script", "<script>alert('添加成功!');location.href='RankMange.aspx';</script>");
        }
        else
        {
            int iD = DataConverter.CLng(Request.Form["txt_ID"]);
            mee = ell.GetSelect(iD);
            mee.LevelName = this.LevelName.Text;
            mee.Levelnum = DataConverter.CLng(Levelnum.Text);
            mee.ExpNum = DataConverter.CLng(ExpNum.Text);
            ell.GetUpdate(mee);
            this.Page.RegisterClientScriptBlock("script", "<script>alert('修改成功!');location.href='RankMange.aspx';</script>");
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        int sNum = DataConverter.CLng(startnum.Text);
        int eNum = DataConverter.CLng(endnum.Text);
        int Num = DataConverter.CLng(num.Text);
        // Runs eNum - sNum + 1 times, covering start to end inclusive; for 3 to 5 it makes levels
        // 3, 4 and 5, and an end below the start gives no passes and no alert.
        for (int i = 0; i < eNum - sNum + 1; i++)
        {
            Model.M_Bull_Exp mee = new Model.M_Bull_Exp();
            
            // Pads one-digit levels to two digits: 7 gives LV.07, 12 gives LV.12.
            if ((sNum + i) < 10)
            {
                mee.LevelName = "LV.0"+(sNum+i).ToString();
            }
            else
            {
                mee.LevelName = "LV." + (sNum + i).ToString();
            }
            mee.Levelnum = sNum + i;
            // Thresholds: level 1 gets 200, level 2 gets 2*200+200 = 600, and from level 3 on
            // (level+1)*200, so level 3 gets 800 and level 10 gets 2200.
            if (sNum + i == 1)
            {
                mee.ExpNum = (sNum + i) * 200;
            }
            else if (sNum + i == 2)
            {
                mee.ExpNum = (sNum + i) * 200+200;
            }
            else
            {
                mee.ExpNum = (sNum + i + 1) * 200;
            }
            
            // Matching on the generated name makes reruns over the same range update existing rows
            // under their stored ID rather than add duplicates.
            if (ell.GetSelectbyLevelName(mee.LevelName).ID > 0)
            {
                mee.ID = ell.GetSelectbyLevelName(mee.LevelName).ID;
                ell.GetUpdate(mee);
            }
            else
            {
                ell.GetInsert(mee);
            }
            // Registered on every pass under the same key, and the page emits one block per key,
            // so only one alert and redirect run.
            this.Page.RegisterClientScriptBlock("script", "<script>alert('添加成功!');location.href='RankMange.aspx';</script>");
        }
    }
}
