/*
 * Runs when the admin login button is clicked: checks the entered name and password with
 * FormsAuthentication.Authenticate, then sets a session-only auth cookie and redirects, or shows
 * an error message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class manage_Login : System.Web.UI.Page
{
    protected void BtnLogin_Click(object sender, EventArgs e)
    {
        if (FormsAuthentication.Authenticate(UserName.Text, Password.Text))
        {
            if (Request.QueryString["ReturnUrl"] != null)
            {
                // With a ReturnUrl present, this sets the cookie and returns the user to that URL,
                // such as the page B_Admin.CheckIsLogin sent to login.
                FormsAuthentication.RedirectFromLoginPage(UserName.Text, false);
            }
            else
            {
                //Mono 的 RedirectFromLoginPage 不读 defaultUrl，没有 ReturnUrl 时直接转到后台首页
                FormsAuthentication.SetAuthCookie(UserName.Text, false);
                // DefaultUrl comes from the forms authentication settings.
                Response.Redirect(FormsAuthentication.DefaultUrl);
            }
        }
        else
        {
            lblMessage.Text = "用户名或密码错误";
        }
    }
}
