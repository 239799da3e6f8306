namespace Live_Hotmail_Rename_Tool.My
{
	// The part of Visual Basic's My namespace that the converted form calls.
	internal static class MyProject
	{
		internal static readonly global::Microsoft.VisualBasic.Devices.Computer Computer = new global::Microsoft.VisualBasic.Devices.Computer();
	}
}
