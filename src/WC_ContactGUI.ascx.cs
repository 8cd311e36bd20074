/*
 * User control code-behind with an empty load handler; Default holds an instance as tablienhe.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace BingMapProjectBetaVersion
{
    public class WC_ContactGUI : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
