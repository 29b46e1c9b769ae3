namespace App.Interop
{
	internal static class ScaleFactors
	{
		// The DPI that menus are designed at.
		internal static float DesignDpi = 96f;
		// Cancels out in ScaleMenuFonts.
		internal static float BaseDpi = 96f;
	}
}
