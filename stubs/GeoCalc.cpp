// Replacement for GeoCalc.dll, a native library of the program's maker that cannot be had.
// It holds only what the code calls: CalcDistance (frmAltCal's takeoff-site lookup).
#include <cmath>

static const double WGS84_A = 6378137.0;             // semi-major axis, metres
static const double WGS84_F = 1.0 / 298.257223563;   // flattening

// Distance in metres between two points in degrees, on the WGS84 ellipsoid whose flattening is
// changed by deltaF (Hubeny's formula).
extern "C" double CalcDistance(double lat1, double lon1, double lat2, double lon2, double deltaF)
{
    const double rad = M_PI / 180.0;
    double f = WGS84_F + deltaF;
    double e2 = f * (2.0 - f);
    double dy = (lat1 - lat2) * rad;
    double dx = (lon1 - lon2) * rad;
    double p = (lat1 + lat2) / 2.0 * rad;
    double w = std::sqrt(1.0 - e2 * std::sin(p) * std::sin(p));
    double m = WGS84_A * (1.0 - e2) / (w * w * w);
    double n = WGS84_A / w;
    return std::sqrt(dy * m * dy * m + dx * n * std::cos(p) * dx * n * std::cos(p));
}
