/// <summary>
/// Off and on as the driver's feature calls take them.
/// </summary>
internal enum E_UNI_FEATURE_STATE
{
	E_UNI_FEATURE_OFF = 0,
	E_UNI_FEATURE_ON = 1
}
