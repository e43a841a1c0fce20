// Replacement for the maker's track file library GarmapFileDll, which cannot be had.
// Written from its callers (CGarmapFileDLLWrapper, VideoTrack and GPSDownload): one track store
// in memory, read from and written to the gm2 track file (a plain text form described in the
// README), IGC flight logs and KML.
// Tracks are numbered from 0, segments from 1, data numbers (dno) from 0 over the whole track.
#include "Geo.h"
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <string>
#include <vector>

namespace
{
struct Point { double lat, lon, alt; int utc; };
struct Track
{
    std::string name;
    std::vector<Point> pts;
    std::vector<int> segs; // first dno of each segment; segment n is segs[n-1]
};
std::vector<Track> g_tracks;

Track *track(int tno) { return (0 <= tno && tno < (int)g_tracks.size()) ? &g_tracks[tno] : nullptr; }
int clampDno(const Track &t, int dno) { return dno < 0 ? 0 : (dno >= (int)t.pts.size() ? (int)t.pts.size() - 1 : dno); }
int segFirst(const Track &t, int sg) { return t.segs[sg - 1]; }
int segLast(const Track &t, int sg) { return (sg < (int)t.segs.size() ? t.segs[sg] : (int)t.pts.size()) - 1; }
bool validSeg(const Track *t, int sg) { return t && 1 <= sg && sg <= (int)t->segs.size(); }

// days since 1970-01-01 of a civil date (UTC, no time zone involved)
long daysFromCivil(int y, int m, int d)
{
    y -= m <= 2;
    long era = (y >= 0 ? y : y - 399) / 400;
    long yoe = y - era * 400;
    long doy = (153 * (m + (m > 2 ? -3 : 9)) + 2) / 5 + d - 1;
    long doe = yoe * 365 + yoe / 4 - yoe / 100 + doy;
    return era * 146097 + doe - 719468;
}

void civilFromDays(long z, int &y, int &m, int &d)
{
    z += 719468;
    long era = (z >= 0 ? z : z - 146096) / 146097;
    long doe = z - era * 146097;
    long yoe = (doe - doe / 1460 + doe / 36524 - doe / 146096) / 365;
    long doy = doe - (365 * yoe + yoe / 4 - yoe / 100);
    long mp = (5 * doy + 2) / 153;
    d = (int)(doy - (153 * mp + 2) / 5 + 1);
    m = (int)(mp < 10 ? mp + 3 : mp - 9);
    y = (int)(yoe + era * 400 + (m <= 2));
}

std::string baseName(const char *path)
{
    std::string s(path);
    size_t p = s.find_last_of("/\\");
    if (p != std::string::npos) s = s.substr(p + 1);
    p = s.find_last_of('.');
    return p == std::string::npos ? s : s.substr(0, p);
}

void chomp(char *line)
{
    size_t n = std::strlen(line);
    while (n > 0 && (line[n - 1] == '\n' || line[n - 1] == '\r')) line[--n] = 0;
}

const char *GM2_HEADER = "GM2 TRACKFILE 1";
}

extern "C" {

void DeleteTrackAll_GMPF() { g_tracks.clear(); }

// This replacement keeps no waypoints: nothing to delete.
void DeleteWaypointAll_GMPF() {}

int AddTrack_GMPF(const char *name)
{
    Track t;
    t.name = name ? name : "";
    g_tracks.push_back(t);
    return (int)g_tracks.size() - 1;
}

int AddTrackSegment_GMPF(int tno)
{
    Track *t = track(tno);
    if (!t) return 0;
    t->segs.push_back((int)t->pts.size());
    return (int)t->segs.size();
}

void AddTrackData_GMPF(int tno, double lat, double lon, double alt, int unixutc)
{
    Track *t = track(tno);
    if (!t) return;
    if (t->segs.empty()) t->segs.push_back((int)t->pts.size());
    Point p = { lat, lon, alt, unixutc };
    t->pts.push_back(p);
}

int Load_GMPF(const char *filename)
{
    FILE *f = std::fopen(filename, "r");
    if (!f) return 0;
    char line[4096];
    if (!std::fgets(line, sizeof line, f) || (chomp(line), std::strcmp(line, GM2_HEADER) != 0))
    {
        std::fclose(f);
        return 0;
    }
    g_tracks.clear();
    int tno = -1;
    bool ok = true;
    while (ok && std::fgets(line, sizeof line, f))
    {
        chomp(line);
        Point p;
        if (std::strncmp(line, "track ", 6) == 0) tno = AddTrack_GMPF(line + 6);
        else if (std::strcmp(line, "segment") == 0 && 0 <= tno) AddTrackSegment_GMPF(tno);
        else if (0 <= tno && std::sscanf(line, "%lf %lf %lf %d", &p.lat, &p.lon, &p.alt, &p.utc) == 4)
            AddTrackData_GMPF(tno, p.lat, p.lon, p.alt, p.utc);
        else if (line[0] != 0) ok = false;
    }
    std::fclose(f);
    if (!ok) g_tracks.clear();
    return ok;
}

int Save_GMPF(const char *filename)
{
    FILE *f = std::fopen(filename, "w");
    if (!f) return 0;
    std::fprintf(f, "%s\n", GM2_HEADER);
    for (const Track &t : g_tracks)
    {
        std::fprintf(f, "track %s\n", t.name.c_str());
        for (size_t s = 0; s < t.segs.size(); s++)
        {
            std::fprintf(f, "segment\n");
            int last = segLast(t, (int)s + 1);
            for (int i = t.segs[s]; i <= last; i++)
                std::fprintf(f, "%.8f %.8f %.2f %d\n", t.pts[i].lat, t.pts[i].lon, t.pts[i].alt, t.pts[i].utc);
        }
    }
    return std::fclose(f) == 0;
}

// trackno is 1-based: the flight becomes track trackno-1, replacing what was there.
int ReadIGCFile_GMPF(const char *filename, int trackno)
{
    if (trackno < 1) return 0;
    FILE *f = std::fopen(filename, "r");
    if (!f) return 0;
    Track t;
    t.name = baseName(filename);
    long day = -1;
    int prevSec = -1;
    char line[1024];
    while (std::fgets(line, sizeof line, f))
    {
        chomp(line);
        int d, mo, y;
        if (std::strncmp(line, "HFDTE", 5) == 0)
        {
            const char *p = line + 5;
            while (*p && (*p < '0' || *p > '9')) p++; // "HFDTEDATE:ddmmyy" or "HFDTEddmmyy"
            if (std::sscanf(p, "%2d%2d%2d", &d, &mo, &y) == 3) day = daysFromCivil(y + (y < 80 ? 2000 : 1900), mo, d);
        }
        else if (line[0] == 'B' && std::strlen(line) >= 35 && 0 <= day)
        {
            int hh, mm, ss, latd, latm, lond, lonm, palt, galt;
            char ns, ew, valid;
            if (std::sscanf(line, "B%2d%2d%2d%2d%5d%c%3d%5d%c%c%5d%5d", &hh, &mm, &ss, &latd, &latm, &ns, &lond, &lonm, &ew,
                            &valid, &palt, &galt) != 12)
                continue;
            int sec = hh * 3600 + mm * 60 + ss;
            if (sec < prevSec) day++; // past midnight UTC
            prevSec = sec;
            Point p;
            p.lat = (latd + latm / 60000.0) * (ns == 'S' ? -1 : 1);
            p.lon = (lond + lonm / 60000.0) * (ew == 'W' ? -1 : 1);
            p.alt = (valid == 'A' && galt != 0) ? galt : palt;
            p.utc = (int)(day * 86400 + sec);
            t.pts.push_back(p);
        }
    }
    std::fclose(f);
    if (t.pts.empty()) return 0;
    t.segs.push_back(0);
    if ((int)g_tracks.size() < trackno) g_tracks.resize(trackno);
    g_tracks[trackno - 1] = t;
    return 1;
}

int WriteIGCFile_GMPF(const char *filename, int trackno, const char *s1, const char *s2)
{
    Track *t = track(trackno - 1);
    if (!t || t->pts.empty()) return 0;
    FILE *f = std::fopen(filename, "w");
    if (!f) return 0;
    int y, m, d;
    civilFromDays(t->pts[0].utc / 86400, y, m, d);
    std::fprintf(f, "AXXX%s\nHFDTE%02d%02d%02d\nHFPLTPILOT:%s\nHFGTYGLIDERTYPE:%s\n", s1 ? s1 : "", d, m, y % 100,
                 s1 ? s1 : "", s2 ? s2 : "");
    for (const Point &p : t->pts)
    {
        int sec = ((p.utc % 86400) + 86400) % 86400;
        long lat = std::lround(std::fabs(p.lat) * 60000.0), lon = std::lround(std::fabs(p.lon) * 60000.0);
        int alt = (int)std::lround(p.alt);
        std::fprintf(f, "B%02d%02d%02d%02ld%05ld%c%03ld%05ld%cA%05d%05d\n", sec / 3600, sec / 60 % 60, sec % 60,
                     lat / 60000, lat % 60000, p.lat < 0 ? 'S' : 'N', lon / 60000, lon % 60000, p.lon < 0 ? 'W' : 'E', alt,
                     alt);
    }
    return std::fclose(f) == 0;
}

int WriteKMLFile_GMPF(const char *filename, int trackno)
{
    Track *t = track(trackno - 1);
    if (!t) return 0;
    FILE *f = std::fopen(filename, "w");
    if (!f) return 0;
    std::fprintf(f, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<kml xmlns=\"http://www.opengis.net/kml/2.2\">\n"
                    "<Placemark><name>%s</name><LineString><altitudeMode>absolute</altitudeMode><coordinates>\n",
                 t->name.c_str());
    for (const Point &p : t->pts) std::fprintf(f, "%.8f,%.8f,%.1f\n", p.lon, p.lat, p.alt);
    std::fprintf(f, "</coordinates></LineString></Placemark>\n</kml>\n");
    return std::fclose(f) == 0;
}

int GetTrackCount_GMPF() { return (int)g_tracks.size(); }

// The caller's string arrives as a CoTaskMem char*: free it and hand back a malloc'ed copy.
void GetTrackName_GMPF(int tno, char **name)
{
    Track *t = track(tno);
    std::free(*name);
    *name = strdup(t ? t->name.c_str() : "");
}

int GetTrackDataCount_GMPF(int tno)
{
    Track *t = track(tno);
    return t ? (int)t->pts.size() : 0;
}

int GetTrackSegmentCount_GMPF(int tno)
{
    Track *t = track(tno);
    return t ? (int)t->segs.size() : 0;
}

int GetTrackSegmentDataCount_GMPF(int tno, int sg)
{
    Track *t = track(tno);
    return validSeg(t, sg) ? segLast(*t, sg) - segFirst(*t, sg) + 1 : 0;
}

void GetTrackSegment_GMPF(int tno, int sg, int *firstDno, int *lastDno)
{
    Track *t = track(tno);
    if (!validSeg(t, sg)) return;
    *firstDno = segFirst(*t, sg);
    *lastDno = segLast(*t, sg);
}

void GetTrackPosition_GMPF(int tno, int dno, double *lat, double *lon, double *alt)
{
    Track *t = track(tno);
    if (!t || dno < 0 || dno >= (int)t->pts.size()) return;
    *lat = t->pts[dno].lat;
    *lon = t->pts[dno].lon;
    *alt = t->pts[dno].alt;
}

int GetTrackUnixUTC_GMPF(int tno, int dno)
{
    Track *t = track(tno);
    return (t && 0 <= dno && dno < (int)t->pts.size()) ? t->pts[dno].utc : 0;
}

// Bearing of the leg from dno-1 to dno; before the start it is the first leg, past the end the last.
double GetTrackDirection_GMPF(int tno, int dno)
{
    Track *t = track(tno);
    if (!t || t->pts.size() < 2) return 0.0;
    int to = dno < 1 ? 1 : clampDno(*t, dno);
    return geo::bearing(t->pts[to - 1], t->pts[to]);
}

// Metres along the track; ends outside the track are taken at its first and last point.
double GetTrackDistance_GMPF(int tno, int from, int to)
{
    Track *t = track(tno);
    if (!t || t->pts.empty()) return 0.0;
    from = clampDno(*t, from);
    to = clampDno(*t, to);
    double sum = 0.0;
    for (int i = from; i < to; i++) sum += geo::distance(t->pts[i], t->pts[i + 1]);
    return sum;
}

double GetElapsedTime_GMPF(int tno, int from, int to)
{
    Track *t = track(tno);
    if (!t || t->pts.empty()) return 0.0;
    return (double)t->pts[clampDno(*t, to)].utc - t->pts[clampDno(*t, from)].utc;
}

// First and last point of segment sg between which the glider moves at speedKmh or more.
// A segment without such a leg gives from == to == its first point.
void GetInAirFromTo_GMPF(int tno, int sg, double speedKmh, int *from, int *to)
{
    Track *t = track(tno);
    if (!validSeg(t, sg)) return;
    int first = segFirst(*t, sg), last = segLast(*t, sg);
    *from = *to = first;
    bool found = false;
    for (int i = first; i < last; i++)
    {
        int dt = t->pts[i + 1].utc - t->pts[i].utc;
        if (dt <= 0 || geo::distance(t->pts[i], t->pts[i + 1]) / dt * 3.6 < speedKmh) continue;
        if (!found) *from = i;
        *to = i + 1;
        found = true;
    }
}

// West longitude, north latitude, east longitude, south latitude, highest and lowest altitude
// of every loaded point.
void GetAutoScaleValue_GMPF(double *west, double *north, double *east, double *south, double *altMax, double *altMin)
{
    bool any = false;
    for (const Track &t : g_tracks)
        for (const Point &p : t.pts)
        {
            if (!any || p.lon < *west) *west = p.lon;
            if (!any || p.lon > *east) *east = p.lon;
            if (!any || p.lat > *north) *north = p.lat;
            if (!any || p.lat < *south) *south = p.lat;
            if (!any || p.alt > *altMax) *altMax = p.alt;
            if (!any || p.alt < *altMin) *altMin = p.alt;
            any = true;
        }
}

// The point at or just before unixtime; -1 for a time outside the track.
int GetTrackDataPtr_by_time_GMPF(int tno, int unixtime)
{
    Track *t = track(tno);
    if (!t || t->pts.empty() || unixtime < t->pts.front().utc || unixtime > t->pts.back().utc) return -1;
    int i = 0;
    while (i + 1 < (int)t->pts.size() && t->pts[i + 1].utc <= unixtime) i++;
    return i;
}

void ConvertTrackDno_to_SegmentDno_GMPF(int tno, int dno, int *sg, int *index)
{
    Track *t = track(tno);
    if (!t || dno < 0 || dno >= (int)t->pts.size()) return;
    int s = (int)t->segs.size();
    while (s > 1 && segFirst(*t, s) > dno) s--;
    *sg = s;
    *index = dno - segFirst(*t, s);
}

void ConvertSegmentDno_to_TrackDno_GMPF(int tno, int sg, int index, int *dno)
{
    Track *t = track(tno);
    if (!validSeg(t, sg)) return;
    *dno = segFirst(*t, sg) + index;
}
}
