/*
 * Serializable table of named sites with latitude, longitude and altitude, plus an
 * automatic-calibration flag; frmAltCal reads and writes it as XML and looks up takeoff altitude
 * in it.
 */
using System.Xml.Serialization;

public class CAreaInfo
{
    public string m_name;
    public double m_lat;
    public double m_lon;
    public double m_alt;

    /// <summary>
    /// XmlSerializer needs this public parameterless constructor to rebuild entries.
    /// </summary>
    public CAreaInfo() { }

    public CAreaInfo(string name, double lat, double lon, double alt)
    {
        this.m_name = name;
        this.m_lat = lat;
        this.m_lon = lon;
        this.m_alt = alt;
    }
};

public class CAreaInfoManipulator
{
    public bool m_autoAltCalEnabled = true;

    /// <summary>
    /// Seven built-in sites, kept only until a saved file is loaded over them.
    /// </summary>
    public CAreaInfo[] m_areainfolist = {
                new CAreaInfo("板敷", 36.318285, 140.188549, 310.00),
                new CAreaInfo("十分一", 38.063522, 140.192346, 300.00),
                new CAreaInfo("高ツムジ", 38.066400, 140.203883, 460.00),
                new CAreaInfo("荒谷山", 34.596527, 132.666650, 400.00),
                new CAreaInfo("足尾", 36.276634, 140.145725, 490.00),
                new CAreaInfo("西富士", 35.375736, 138.539869, 450.00),
                new CAreaInfo("信濃平", 36.918011, 138.355937, 520.00),
            };
};
