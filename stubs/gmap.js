// Stand-in for the Google Maps JavaScript API v2, which this machine can't reach: only the members
// that the map page calls. The map is a plain box; a click becomes a GLatLng from the centre and
// zoom given to setCenter (360/(256*2^zoom) degrees a pixel), and overlays are drawn as dots, SVG
// polygons and a text box.
function GBrowserIsCompatible() { return true; }
function GUnload() { }
function GLatLng(lat, lng) { this.latitude = lat; this.longitude = lng; }
GLatLng.prototype.lat = function () { return this.latitude; };
GLatLng.prototype.lng = function () { return this.longitude; };
function GMarker(latlng) { this.latlng = latlng; }
function GPolygon(points, strokeColor, strokeWeight, strokeOpacity, fillColor, fillOpacity) {
    this.points = points;
    this.style = { stroke: strokeColor, 'stroke-width': strokeWeight, 'stroke-opacity': strokeOpacity, fill: fillColor, 'fill-opacity': fillOpacity };
}
var GEvent = { addListener: function (map, name, handler) { map.listeners.push(handler); } };

function GMap2(div) {
    var map = this;
    this.div = div;
    this.listeners = [];
    div.style.position = 'relative';
    div.style.overflow = 'hidden';
    div.style.background = '#e5e3df';
    div.onclick = function (e) {
        var box = div.getBoundingClientRect(), scale = map.degreesPerPixel();
        var latlng = new GLatLng(map.center.lat() - (e.clientY - box.top - div.clientHeight / 2) * scale,
            map.center.lng() + (e.clientX - box.left - div.clientWidth / 2) * scale);
        map.listeners.forEach(function (handler) { handler(null, latlng); });
    };
}
GMap2.prototype.setCenter = function (latlng, zoom) { this.center = latlng; this.zoom = zoom; };
GMap2.prototype.setUIToDefault = function () { };
GMap2.prototype.degreesPerPixel = function () { return 360 / (256 * Math.pow(2, this.zoom)); };
GMap2.prototype.toPixel = function (latlng) {
    var scale = this.degreesPerPixel();
    return { x: this.div.clientWidth / 2 + (latlng.lng() - this.center.lng()) / scale,
        y: this.div.clientHeight / 2 - (latlng.lat() - this.center.lat()) / scale };
};
GMap2.prototype.place = function (element, point) {
    element.style.cssText += ';position:absolute;pointer-events:none;left:' + point.x + 'px;top:' + point.y + 'px';
    element.setAttribute('class', 'overlay');
    this.div.appendChild(element);
};
GMap2.prototype.addOverlay = function (overlay) {
    if (overlay instanceof GPolygon) {
        var svg = 'http://www.w3.org/2000/svg', map = this, element = document.createElementNS(svg, 'svg');
        element.setAttribute('width', this.div.clientWidth);
        element.setAttribute('height', this.div.clientHeight);
        var shape = element.appendChild(document.createElementNS(svg, 'polygon'));
        shape.setAttribute('points', overlay.points.map(function (p) { var q = map.toPixel(p); return q.x + ',' + q.y; }).join(' '));
        for (var name in overlay.style) shape.setAttribute(name, overlay.style[name]);
        this.place(element, { x: 0, y: 0 });
    } else {
        var dot = document.createElement('div');
        dot.style.cssText = 'width:8px;height:8px;margin:-4px;border-radius:4px;background:#c00';
        this.place(dot, this.toPixel(overlay.latlng));
    }
};
GMap2.prototype.clearOverlays = function () {
    this.div.querySelectorAll('.overlay').forEach(function (element) { element.remove(); });
};
GMap2.prototype.openInfoWindow = function (latlng, node) {
    if (this.info) this.info.remove();
    this.info = document.createElement('div');
    this.info.style.cssText = 'background:#fff;border:1px solid #999;padding:4px';
    this.info.appendChild(node);
    this.place(this.info, this.toPixel(latlng));
};
