/*
 * User control with an empty load handler; Default holds it as tabdidong.
 */
using System;


namespace BingMapProjectBetaVersion
{
    public class WC_MobileGUI : System.Web.UI.UserControl
    {


        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
