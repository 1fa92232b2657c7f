/// <summary>
/// Static guide flag and current guide step, shared by every caller.
/// </summary>
public class GuideItem 
{
	public enum GuideType
	{
		None,
		Direction,
		Drift
	}

	public static bool forceGuiding;
	public static GuideType curGuideType;
}
