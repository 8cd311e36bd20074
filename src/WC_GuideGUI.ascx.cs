/*
 * User control code-behind whose load handler is empty; Default declares an instance of it as
 * tabhuongdan.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BingMapProjectBetaVersion
{
    public class WC_GuideGUI: System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
