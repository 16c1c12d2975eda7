/// <summary>
/// A single static flag that stays false until code sets it.
/// </summary>
public class LoadingPage
{
	public static bool ShowChangWanGiftState;
}
