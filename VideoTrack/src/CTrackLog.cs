/// <summary>
/// One track-log sample of position, further motion values and UNIX time; CAddTrackInfo holds a
/// plot index.
/// </summary>
class CTrackLog
{
	public CTrackLog()
	{
	}

	public double		lat;
	public double		lon;
	public double		alt;						// 座標系は標高座標系
	public double		vel;
	public double		dir;
	public double		lbyd;
	public double		vertspd;
	public int			unixutc;
}

class CAddTrackInfo
{
	public CAddTrackInfo()
	{
	}
	
	public int			lastplotdno;
}
