/*
 * Page code-behind that exposes its body element and form control; its load handler is empty, so
 * no server-side logic runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BingMapProjectBetaVersion.Admin
{
    public class AdminUI : System.Web.UI.Page
    {
        protected HtmlGenericControl body;
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
