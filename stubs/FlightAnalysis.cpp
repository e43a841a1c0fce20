// Replacement for FlightAnalysis.dll, the maker's flight analysis library, which cannot be had.
// Written from its callers (CFlightAnalysisDLLWrapper, VideoTrack's frmMain); it holds only the
// members they call. One flight at a time: ClearFlightData, AddFlightData per fix, then
// DoAnalysisFlightData; fix numbers count from 0, the first added fix. Rules:
// - The heading of a leg is the bearing from one fix to the next (a leg of zero length keeps the
//   previous heading). The turn at fix i (first and last fix: none) is the heading change from
//   the leg arriving at i to the leg leaving it, in -180..180 degrees, positive clockwise.
// - A fix turns right (+1) or left (-1) when min <= |turn| <= max (SetCenteringThresholdFlightData,
//   2 and 45 degrees until it is called), else it is straight.
// - A circling period (a climb) is a run of consecutive fixes turning the same way whose turns add
//   up to at least 360 degrees; one straight fix between two fixes turning the same way does not
//   end the run, and its turn counts toward the sum. It spans from its first turning fix to the
//   fix after its last (the end of the last turned leg). Centering status is +1/-1 on the fixes
//   of a circling period, 0 elsewhere. Climb rate = height change / time from the period's first
//   to last fix (m/s).
// - Glides are the stretches before, between and after the climbs: from the end fix of one climb
//   (or fix 0) to the start fix of the next (or the last fix). Distance is along the fixes (m),
//   speed = distance / time (km/h), L/D = distance / (start - end altitude), 0 if no height lost
//   or gained, negative if gained.
// - Average speed = distance along all fixes / time from the first to the last fix (km/h).
#include "Geo.h"
#include <vector>

namespace
{
struct Fix { double lat, lon, alt; int time; };
struct Range { int from, to; };

std::vector<Fix> g_fixes;
std::vector<int> g_status;
std::vector<Range> g_climbs;
std::vector<Range> g_glides;
double g_min = 2.0, g_max = 45.0;


double pathLength(int from, int to)
{
    double d = 0.0;
    for (int i = from; i < to; i++) d += geo::distance(g_fixes[i], g_fixes[i + 1]);
    return d;
}

int sign(double v) { return (0 < v) - (v < 0); }

bool valid(const std::vector<Range> &v, int no) { return 0 <= no && no < (int)v.size(); }
}

extern "C" {

void ClearFlightData()
{
    g_fixes.clear();
    g_status.clear();
    g_climbs.clear();
    g_glides.clear();
}

int AddFlightData(double lat, double lon, double alt, int time)
{
    Fix f = { lat, lon, alt, time };
    g_fixes.push_back(f);
    return (int)g_fixes.size();
}

void SetCenteringThresholdFlightData(double min, double max)
{
    g_min = min;
    g_max = max;
}

void DoAnalysisFlightData()
{
    int n = (int)g_fixes.size();
    g_status.assign(n, 0);
    g_climbs.clear();
    g_glides.clear();

    std::vector<double> turn(n, 0.0), raw(n, 0.0);
    double prev = 0.0;
    for (int i = 0; i + 1 < n; i++)
    {
        double h = (0.0 < geo::distance(g_fixes[i], g_fixes[i + 1])) ? geo::bearing(g_fixes[i], g_fixes[i + 1]) : prev;
        if (0 < i)
        {
            raw[i] = std::fmod(h - prev + 540.0, 360.0) - 180.0;
            if (g_min <= std::fabs(raw[i]) && std::fabs(raw[i]) <= g_max) turn[i] = raw[i];
        }
        prev = h;
    }

    for (int i = 0; i < n;)
    {
        int dir = sign(turn[i]);
        int j = i;
        double sum = 0.0;
        while (j < n && 0 != dir && (sign(turn[j]) == dir || (0 == turn[j] && j + 1 < n && sign(turn[j + 1]) == dir)))
            sum += dir * raw[j++];
        if (360.0 <= sum)
        {
            Range r = { i, j };
            g_climbs.push_back(r);
            for (int k = i; k <= j; k++) g_status[k] = dir;
        }
        i = (j > i) ? j : i + 1;
    }

    int from = 0;
    for (size_t c = 0; c <= g_climbs.size(); c++)
    {
        int to = (c < g_climbs.size()) ? g_climbs[c].from : n - 1;
        if (from < to)
        {
            Range r = { from, to };
            g_glides.push_back(r);
        }
        if (c < g_climbs.size()) from = g_climbs[c].to;
    }
}

int GetCenteringStatusFlightData(int no)
{
    return (0 <= no && no < (int)g_status.size()) ? g_status[no] : 0;
}

int GetCWCenteringCountFlightData()
{
    int c = 0;
    for (size_t i = 0; i < g_climbs.size(); i++) c += (0 < g_status[g_climbs[i].from]);
    return c;
}

int GetCCWCenteringCountFlightData()
{
    return (int)g_climbs.size() - GetCWCenteringCountFlightData();
}

int GetClimbCountFlightData()
{
    return (int)g_climbs.size();
}

void GetClimbDataIndexFlightData(int no, int *from, int *to)
{
    if (!valid(g_climbs, no)) return;
    *from = g_climbs[no].from;
    *to = g_climbs[no].to;
}

double GetClimbRateFlightData(int no)
{
    if (!valid(g_climbs, no)) return 0.0;
    const Fix &s = g_fixes[g_climbs[no].from], &e = g_fixes[g_climbs[no].to];
    return (s.time < e.time) ? (e.alt - s.alt) / (e.time - s.time) : 0.0;
}

int GetStraightGlideCountFlightData()
{
    return (int)g_glides.size();
}

void GetStraightGlideDataIndexFlightData(int no, int *from, int *to)
{
    if (!valid(g_glides, no)) return;
    *from = g_glides[no].from;
    *to = g_glides[no].to;
}

double GetStraightGlideDistanceFlightData(int no)
{
    return valid(g_glides, no) ? pathLength(g_glides[no].from, g_glides[no].to) : 0.0;
}

double GetStraightGlideSpeedFlightData(int no)
{
    if (!valid(g_glides, no)) return 0.0;
    int dt = g_fixes[g_glides[no].to].time - g_fixes[g_glides[no].from].time;
    return (0 < dt) ? GetStraightGlideDistanceFlightData(no) / dt * 3.6 : 0.0;
}

double GetStraightGlideLbyDFlightData(int no)
{
    if (!valid(g_glides, no)) return 0.0;
    double lost = g_fixes[g_glides[no].from].alt - g_fixes[g_glides[no].to].alt;
    return (0.0 != lost) ? GetStraightGlideDistanceFlightData(no) / lost : 0.0;
}

double GetAverageSpeedFlightData()
{
    int n = (int)g_fixes.size();
    if (n < 2) return 0.0;
    int dt = g_fixes[n - 1].time - g_fixes[0].time;
    return (0 < dt) ? pathLength(0, n - 1) / dt * 3.6 : 0.0;
}

}
