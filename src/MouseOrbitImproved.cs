/// <summary>
/// Declares two enums: MouseCodeEnum names mouse inputs, and TargetEnum names adjustable values.
/// </summary>
public enum MouseCodeEnum
{
	None,
	ScrollWheel,
	X,
	Y,
}

public enum TargetEnum
{
	Height,
	Distance,
	PanX,
	PanY,
	Pivot
}
