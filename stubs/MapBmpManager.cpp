// Replacement for the maker's native map library MapBmpManager.dll, which cannot be had.
// Written from its callers (MapBmpManagerDLLWrapper, VideoTrack's and GPSDownload's frmMain);
// only the members they call are here.
//
// The model: a pixel space onto which latitude and longitude map linearly, shown from an origin
// (the pixel at the panel's top-left). Without a map the view region and the draw size fix the
// scale (Fit: the region fits the draw size with the same ground distance per pixel across and
// down, centred); zoom multiplies the fitted scale. With a map loaded the map image fixes the
// scale (zoom 1 is the image's own pixels, pixel 0,0 its top-left corner).
//
// Map info file (".dat"), plain text, one item a line:
//   Garmap CE
//   <image file: PNG, BMP or JPEG; relative to the .dat's folder unless absolute>
//   <north latitude> <west longitude> <south latitude> <east longitude>   (the image's edges)
//
// The C# bool returns are marshalled as a 4-byte BOOL, so they are int here.
// drawMap draws on the handle from Graphics.GetHdc(), which under Mono is libgdiplus' graphics,
// through the GDI+ flat API of libgdiplus.
#include <cmath>
#include <codecvt>
#include <fstream>
#include <locale>
#include <sstream>
#include <string>

extern "C" {
// The few libgdiplus flat API prototypes used here (GpStatus 0 is Ok; WCHAR is 16-bit UTF-16).
typedef void GpGraphics;
typedef void GpImage;
int GdipCreateFromHDC(void *hdc, GpGraphics **graphics);
int GdipDeleteGraphics(GpGraphics *graphics);
int GdipLoadImageFromFile(const char16_t *filename, GpImage **image);
int GdipGetImageWidth(GpImage *image, unsigned int *width);
int GdipGetImageHeight(GpImage *image, unsigned int *height);
int GdipDisposeImage(GpImage *image);
int GdipDrawImageRectRect(GpGraphics *graphics, GpImage *image, float dstx, float dsty, float dstwidth,
                          float dstheight, float srcx, float srcy, float srcwidth, float srcheight,
                          int srcUnit, const void *imageAttributes, void *callback, void *callbackData);
}

namespace
{
const int UnitPixel = 2;
// The latitude span a region without extent (no track yet, a single point) is shown as.
const double EMPTY_SPAN = 0.01;

double g_north = 0.0, g_west = 0.0, g_south = 0.0, g_east = 0.0; // view region
int g_width = 0, g_height = 0;                                   // draw size
double g_refLat = 0.0, g_refLon = 0.0; // geocoord at pixel 0,0
double g_ppdLat = 1.0, g_ppdLon = 1.0; // pixels per degree at zoom 1
double g_zoom = 1.0;
double g_originX = 0.0, g_originY = 0.0; // pixel shown at the draw area's top-left

GpImage *g_image = 0;
unsigned int g_imageW = 0, g_imageH = 0;

double scaleX() { return g_ppdLon * g_zoom; }
double scaleY() { return g_ppdLat * g_zoom; }
}

extern "C" {

void SetGeoCoordViewRegion_MapBmpMgr(double lat_north, double lon_west, double lat_south, double lon_east)
{
    g_north = lat_north;
    g_west = lon_west;
    g_south = lat_south;
    g_east = lon_east;
}

void SetDrawSizeViewRegion_MapBmpMgr(int width, int height)
{
    g_width = width;
    g_height = height;
}

int IsMapLoaded_MapBmpMgr()
{
    return g_image != 0;
}

// Without a map: the scale that fits the region into the draw size, the region centred in it.
// With a map: the map's own scale.
void FitViewRegion_MapBmpMgr()
{
    g_zoom = 1.0;
    if (g_image)
        return;
    double w = g_width > 0 ? g_width : 1, h = g_height > 0 ? g_height : 1;
    double k = std::cos((g_north + g_south) / 2.0 * M_PI / 180.0); // ground per degree of longitude
    double spanLat = g_north - g_south, spanLon = (g_east - g_west) * k;
    if (spanLat <= 0.0 && spanLon <= 0.0)
        spanLat = EMPTY_SPAN;
    double s = 0.0;
    if (spanLat > 0.0)
        s = h / spanLat;
    if (spanLon > 0.0 && (s == 0.0 || w / spanLon < s))
        s = w / spanLon;
    g_ppdLat = s;
    g_ppdLon = s * k;
    g_refLat = (g_north + g_south) / 2.0 + h / 2.0 / g_ppdLat;
    g_refLon = (g_west + g_east) / 2.0 - w / 2.0 / g_ppdLon;
}

void Geocoord2Pixel_MapBmpMgr(double latitude, double longitude, double *x, double *y)
{
    *x = (longitude - g_refLon) * scaleX() - g_originX;
    *y = (g_refLat - latitude) * scaleY() - g_originY;
}

void setDispOrigin_MapBmpMgr(int mappoint_x, int mappoint_y)
{
    g_originX = mappoint_x;
    g_originY = mappoint_y;
}

// Drags the view: what was under the mouse moves with it.
void shift_MapBmpMgr(int shift_x, int shift_y)
{
    g_originX -= shift_x;
    g_originY -= shift_y;
}

void centering_MapBmpMgr(double latitude, double longitude)
{
    g_originX = (longitude - g_refLon) * scaleX() - g_width / 2.0;
    g_originY = (g_refLat - latitude) * scaleY() - g_height / 2.0;
}

void getCenter_MapBmpMgr(double *latitude, double *longitude)
{
    *longitude = g_refLon + (g_originX + g_width / 2.0) / scaleX();
    *latitude = g_refLat - (g_originY + g_height / 2.0) / scaleY();
}

// The zoom multiplies the scale fixed by Fit or the map, about the centre of the view.
void setZoom_MapBmpMgr(double zoomratio)
{
    double lat = 0.0, lon = 0.0;
    getCenter_MapBmpMgr(&lat, &lon);
    g_zoom = zoomratio;
    centering_MapBmpMgr(lat, lon);
}

// Drops the map loaded before; a file that cannot be read leaves no map loaded.
int loadMapInfo_MapBmpMgr(const char *infofile)
{
    if (g_image)
        GdipDisposeImage(g_image);
    g_image = 0;
    std::ifstream in(infofile);
    std::string magic, image, edges;
    std::getline(in, magic);
    std::getline(in, image);
    std::getline(in, edges);
    for (std::string *s : {&magic, &image, &edges})
        if (!s->empty() && s->back() == '\r')
            s->pop_back();
    double n, w, s, e;
    std::istringstream es(edges);
    if (!in || magic != "Garmap CE" || image.empty() || !(es >> n >> w >> s >> e) || n <= s || e <= w)
        return false;
    std::string path(infofile);
    if (image[0] != '/')
        image = path.substr(0, path.find_last_of('/') + 1) + image;

    GpImage *img = 0;
    unsigned int iw = 0, ih = 0;
    try
    {
        std::u16string wname = std::wstring_convert<std::codecvt_utf8_utf16<char16_t>, char16_t>().from_bytes(image);
        if (GdipLoadImageFromFile(wname.c_str(), &img) != 0)
            return false;
    }
    catch (const std::range_error &)
    {
        return false;
    }
    GdipGetImageWidth(img, &iw);
    GdipGetImageHeight(img, &ih);
    g_image = img;
    g_imageW = iw;
    g_imageH = ih;
    g_refLat = n;
    g_refLon = w;
    g_ppdLat = ih / (n - s);
    g_ppdLon = iw / (e - w);
    g_zoom = 1.0;
    g_originX = g_originY = 0.0;
    return true;
}

// Draws the part of the map image that falls inside left..right, top..bottom.
int drawMap_MapBmpMgr(void *hdc, int left, int top, int right, int bottom)
{
    if (!g_image || !hdc)
        return false;
    double x0 = std::fmax(0.0, (left + g_originX) / g_zoom), x1 = std::fmin((double)g_imageW, (right + g_originX) / g_zoom);
    double y0 = std::fmax(0.0, (top + g_originY) / g_zoom), y1 = std::fmin((double)g_imageH, (bottom + g_originY) / g_zoom);
    if (x1 <= x0 || y1 <= y0)
        return true;
    GpGraphics *g = 0;
    if (GdipCreateFromHDC(hdc, &g) != 0)
        return false;
    int st = GdipDrawImageRectRect(g, g_image, (float)(x0 * g_zoom - g_originX), (float)(y0 * g_zoom - g_originY),
                                   (float)((x1 - x0) * g_zoom), (float)((y1 - y0) * g_zoom), (float)x0, (float)y0,
                                   (float)(x1 - x0), (float)(y1 - y0), UnitPixel, 0, 0, 0);
    GdipDeleteGraphics(g);
    return st == 0;
}
}
