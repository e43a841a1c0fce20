// Great-circle distance and bearing between two points with lat and lon in degrees, shared by the
// replacement libraries GarmapFileDll and FlightAnalysis.
#pragma once
#include <cmath>

namespace geo
{
const double RAD = 3.14159265358979323846 / 180.0;

// metres, on a sphere of the Earth's mean radius
template <class P> double distance(const P &a, const P &b)
{
    double dlat = (b.lat - a.lat) * RAD, dlon = (b.lon - a.lon) * RAD;
    double h = std::sin(dlat / 2) * std::sin(dlat / 2) +
               std::cos(a.lat * RAD) * std::cos(b.lat * RAD) * std::sin(dlon / 2) * std::sin(dlon / 2);
    return 2.0 * 6371000.0 * std::asin(std::sqrt(h < 1.0 ? h : 1.0));
}

// degrees from north, clockwise, 0 to 360
template <class P> double bearing(const P &a, const P &b)
{
    double dlon = (b.lon - a.lon) * RAD;
    double y = std::sin(dlon) * std::cos(b.lat * RAD);
    double x = std::cos(a.lat * RAD) * std::sin(b.lat * RAD) - std::sin(a.lat * RAD) * std::cos(b.lat * RAD) * std::cos(dlon);
    double d = std::atan2(y, x) / RAD;
    return d < 0.0 ? d + 360.0 : d;
}
}
