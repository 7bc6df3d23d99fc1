/*
 * Serves an admin form that adds a fertilizer record or edits an existing one through
 * B_Bull_Fertilizer. On the first load with menu=edit and a positive ID, it reads the record with
 * GetSelect, fills the text boxes and adds a hidden field named ID to the form. On submit, the
 * presence of that posted field picks the update path over the insert path. Both paths end by
 * writing a script that shows an alert and goes to FertilizerManage.aspx.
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

public partial class manage_Bull_AddFertilizer : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label lblText;
    protected TextBox FertilizerName;
    protected TextBox Reduction;
    protected TextBox SmallImg;
    protected TextBox ShowSwf;
    protected TextBox Price;
    protected Button EBtnSubmit;
    protected Button Button1;
    protected HtmlForm form1;

    /// <summary>
    /// Business object shared by the load and submit handlers to read, insert and update fertilizer
    /// records.
    /// </summary>
    private B_Bull_Fertilizer fll = new B_Bull_Fertilizer();

    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // Controls are filled only on the first request, so on postback they keep the user's edits
        // for the submit handler to read.
        if (!IsPostBack)
        {
            if ((Request.QueryString["menu"] != null) && (Request.QueryString["menu"] == "edit"))
            {
                // An ID that converts to zero or less leaves the text boxes empty and the heading
                // unset.
                if ((Request.QueryString["ID"] != null) && (DataConverter.CLng(Request.QueryString["ID"]) > 0))
                {
                    int Getid = DataConverter.CLng(Request.QueryString["ID"]);
                    M_Bull_Fertilizer tmodel = fll.GetSelect(Getid);
                    if (tmodel.id > 0)
                    {
                        lblText.Text = "修改肥料信息";
                        this.FertilizerName.Text = tmodel.FertilizerName;
                        // Two decimal places, so a stored price of 3.5 shows as 3.50.
                        this.Price.Text = tmodel.Price.ToString("F2");
                        this.Reduction.Text = tmodel.Reduction.ToString();
                        this.ShowSwf.Text = tmodel.ShowSwf;
                        this.SmallImg.Text = tmodel.SmallImg;
                        // The hidden field is created in code during the first render only; its
                        // posted value is what marks the next submit as an edit.
                        HiddenField hField = new HiddenField();
                        hField.ID = "ID";
                        hField.Value = tmodel.id.ToString();
                        form1.Controls.Add(hField);
                    }
                }
            }
            else
            {
                lblText.Text = "添加肥料信息";
            }

        }
    }



    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        if (Request.Form["ID"] != null)
        {
            // The record id is read from the query string, which stays on the URL across the
            // postback; the form field only decides the branch.
            int id = DataConverter.CLng(Request.QueryString["ID"]);
            M_Bull_Fertilizer model = fll.GetSelect(id);
            model.FertilizerName = FertilizerName.Text;
            model.Price = DataConverter.CDouble(Price.Text);
            model.Reduction = DataConverter.CLng(Reduction.Text);
            model.ShowSwf = ShowSwf.Text;
            model.SmallImg = SmallImg.Text;
            fll.GetUpdate(model);
            Response.Write("<script>alert('修改成功!');location.href='FertilizerManage.aspx';</script>");
        }
        else
        {
            M_Bull_Fertilizer model = new M_Bull_Fertilizer();
            model.FertilizerName = FertilizerName.Text;
            model.Price = DataConverter.CDouble(Price.Text);
            model.Reduction = DataConverter.CLng(Reduction.Text);
            model.ShowSwf = ShowSwf.Text;
            model.SmallImg = SmallImg.Text;
            fll.GetInsert(model);
            Response.Write("<script>alert('添加成功!');location.href='FertilizerManage.aspx';</script>");
        }

    }
}
