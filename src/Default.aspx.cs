/*
 * Builds the map page's client script from session state. The image and link button handlers store
 * the selected top tab, left-menu panel or map mode in session. The map-mode handlers redirect
 * back, so on the next Page_Load JScriptExec gets a script for that mode from InitializeMap. In
 * pushpin mode each map click drops a marker. In lookup mode a click draws a square and marks the
 * embedded sample points that fall inside it.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Web.Configuration;

namespace BingMapProjectBetaVersion
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every load, postbacks included, so the map script is registered each time the
        /// page renders.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            JScriptExec();
        }
        protected void tt_Click(object sender, ImageClickEventArgs e)
        {
            // Stores the chosen top tab in session; Default.aspx reads it as it renders.
            Session["MenuTab"] = "tt";
        }
        /// <summary>
        /// Records the other top tab; unlike the map-mode handlers it does not redirect.
        /// </summary>
        protected void td_Click(object sender, ImageClickEventArgs e)
        {
            Session["MenuTab"] = "td";
        }
        protected void LookUp_Click(object sender, ImageClickEventArgs e)
        {
            Session["MenuType"] = "lookup";
            // Redirects so the next load rebuilds the map script with the new mode.
            Response.Redirect("Default.aspx");
        }
        /// <summary>
        /// Switches to marker-dropping mode; the redirect ends this response so the new mode's
        /// script is built on a fresh request.
        /// </summary>
        protected void Pushpin_Click(object sender, ImageClickEventArgs e)
        {
            Session["MenuType"] = "pushpin";
            Response.Redirect("Default.aspx");
        }
        protected void duongdi_Click(object sender, EventArgs e)
        {
            // Stores the chosen left-menu panel in session; Default.aspx reads it as it renders.
            Session["LeftMenu"] = "duongdi";
        }
        protected void lienhe_Click(object sender, EventArgs e)
        {
            Session["LeftMenu"] = "lienhe";
        }
        protected void didong_Click(object sender, EventArgs e)
        {
            Session["LeftMenu"] = "didong";
        }
        protected void huongdan_Click(object sender, EventArgs e)
        {
            Session["LeftMenu"] = "huongdan";
        }
        /// <summary>
        /// Picks the script for the session's map mode: lookup for "lookup", and pushpin when the
        /// mode is unset, empty or "pushpin", so a first visit gets pushpin. Any other stored value
        /// registers no script. Both branches use the key "InitializeMap", so at most one block is
        /// registered per page.
        /// </summary>
        public void JScriptExec()
        {
            string menutype = Session["MenuType"] as string;
            if (menutype == "lookup")
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "InitializeMap", InitializeMap("lookup"));
            }
            else if (menutype == "" || menutype == null || menutype == "pushpin")
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "InitializeMap", InitializeMap("pushpin"));
            }
        }
        /// <summary>
        /// Returns a whole script element as one string; the map setup is shared and only the click
        /// listener differs by mode. Any other strMenuType yields a map with no click handling.
        /// </summary>
        public string InitializeMap(string strMenuType)
        {
            StringBuilder strInitializeMap = new StringBuilder();
            strInitializeMap.Append("<script>");
            // The start zoom is used by the centering call below; the map opens at a fixed centre
            // near the sample points.
            strInitializeMap.Append("var startZoom = 13; var map;");
            strInitializeMap.Append("function initialize(){");
            strInitializeMap.Append("if (GBrowserIsCompatible()) {");
            strInitializeMap.Append("map = new GMap2(document.getElementById('mapDiv'));");
            strInitializeMap.Append("var location = new GLatLng(37.4419, -122.1419);");
            strInitializeMap.Append("map.setCenter(location, startZoom);");
            strInitializeMap.Append("map.setUIToDefault();");
            // Two separate listeners fire on the same click: the first adds a marker and the
            // second opens an info window with fixed text at the clicked spot.
            if (strMenuType == "pushpin")
            {
                strInitializeMap.Append("GEvent.addListener(map, 'click', function (overlay, latlng) {");
                strInitializeMap.Append("var marker = new GMarker(latlng);");
                strInitializeMap.Append("map.addOverlay(marker);");
                strInitializeMap.Append("});");
                strInitializeMap.Append("GEvent.addListener(map, 'click', function (overlay, latlng) {");
                strInitializeMap.Append("map.openInfoWindow(latlng, document.createTextNode('Test hiển thị!'));");
                strInitializeMap.Append("});");
            }
            else if (strMenuType == "lookup")
            {
                // Each click builds a square reaching 0.01 degrees out in each direction from the
                // clicked point; the five vertices close the ring by repeating the first corner.
                strInitializeMap.Append("GEvent.addListener(map, 'click', function (overlay, latlng) {");
                strInitializeMap.Append("var lat = latlng.lat();");
                strInitializeMap.Append("var lon = latlng.lng();");
                strInitializeMap.Append("var latOffset = 0.01;");
                strInitializeMap.Append("var lonOffset = 0.01;");
                strInitializeMap.Append("var polygon = new GPolygon([");
                strInitializeMap.Append("new GLatLng(lat + latOffset, lon - lonOffset),");
                strInitializeMap.Append("new GLatLng(lat + latOffset, lon + lonOffset),");
                strInitializeMap.Append("new GLatLng(lat - latOffset, lon + lonOffset),");
                strInitializeMap.Append("new GLatLng(lat - latOffset, lon - lonOffset),");
                strInitializeMap.Append("new GLatLng(lat + latOffset, lon - lonOffset)");
                strInitializeMap.Append("], '#f33f00', 0.3, 1, '#ff0000', 0.2);");   
                // Removes earlier overlays so each click shows only the new square and its
                // markers.
                strInitializeMap.Append("map.clearOverlays(polygon);");
                strInitializeMap.Append("map.addOverlay(polygon);");
                strInitializeMap.Append("var pointX = new Array();");
                strInitializeMap.Append("var pointY = new Array();");
                // Copies the server-side points into two script arrays, X as latitude and Y as
                // longitude. The invariant culture keeps a dot as the decimal separator, since a
                // comma would break the script literals; for example, the first point is written
                // as pointX[0]=37.44624;.
                for (int i = 0; i < _Point.Count(); i++)
                {
                    strInitializeMap.Append("pointX[" + i + "]=" + _Point[i].X.ToString(CultureInfo.InvariantCulture) + ";");
                    strInitializeMap.Append("pointY[" + i + "]=" + _Point[i].Y.ToString(CultureInfo.InvariantCulture) + ";");
                }
                strInitializeMap.Append("for (var i = 0; i < " + _Point.Count() + "; i++) {");
                // Box test with inclusive edges. A click at 37.44, -122.11 gives lat 37.43 to
                // 37.45 and lon -122.12 to -122.10. So (37.44624, -122.11544) gets a marker, while
                // (37.4352, -122.13792) lies west of the box and does not.
                strInitializeMap.Append("if (((parseFloat(pointX[i].toString()) <= (lat + latOffset)) && (parseFloat(pointX[i].toString()) >= (lat - latOffset))) && ((parseFloat(pointY[i].toString()) <= (lon + lonOffset)) && (parseFloat(pointY[i].toString()) >= (lon - lonOffset)))) {");
                strInitializeMap.Append("var newlatlng = new GLatLng(pointX[i], pointY[i]);");
                strInitializeMap.Append("var marker = new GMarker(newlatlng);");
                strInitializeMap.Append("map.addOverlay(marker);");
                strInitializeMap.Append("}");
                strInitializeMap.Append("}");
                strInitializeMap.Append("});");
            }
            strInitializeMap.Append("}");
            strInitializeMap.Append("}");
            // Builds the map only after the document loads, so mapDiv exists, and calls GUnload
            // when the page is left.
            strInitializeMap.Append("window.onload = initialize;window.onunload = GUnload;");
            strInitializeMap.Append("</script>");
            return strInitializeMap.ToString();
        }
        /// <summary>
        /// Sample points the lookup script searches; they are fixed in code and created with each
        /// page instance.
        /// </summary>
        cPoint[] _Point = new cPoint[]
        {
            new cPoint(37.44624,-122.11544),
            new cPoint(37.44338,-122.10943),
            new cPoint(37.44338,-122.11303),
            new cPoint(37.43193,-122.09981),
            new cPoint(37.4292,-122.09655),
            new cPoint(37.42906,-122.09947),
            new cPoint(37.4352,-122.13792),
            new cPoint(37.43861,-122.14479),
            new cPoint(37.44474,-122.12591)
        };
    }
    /// <summary>
    /// Mutable coordinate pair; InitializeMap uses X as latitude and Y as longitude.
    /// </summary>
    class cPoint
    {
        double _x;
        double _y;

        public double X
        {
            get { return _x; }
            set { _x = value; }
        }
        public double Y
        {
            get { return _y; }
            set {_y = value; }
        }

        public cPoint (double x, double y) // constructor
        {
            _x = x;
            _y = y;
        }
    }
}
