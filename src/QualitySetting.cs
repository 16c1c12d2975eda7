/// <summary>
/// A global quality switch that stays true unless code sets it false.
/// </summary>
public class QualitySetting
{
	public static bool IsHighQuality = true;
}
