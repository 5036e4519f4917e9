namespace Cedar
{
	/// <summary>
	/// Values identify core error kinds and should stay stable.
	/// </summary>
	internal enum CoreExceptionCode
	{
		InvalidArgTypeInCtor		= 0,
		InvalidArgIniStr			= 1,
		InvalidAttrDuplicated		= 2,
		MethodNotDefined			= 3,
		InvalidTypeName				= 4,
		ControllerNotAvailable		= 5,
		InvalidDefProviderType		= 6,
		InvalidSetProviderObject	= 7,
		ResourceStringNotFound		= 8,
		ResourceStreamNotFound		= 9,
		ResourceFormatNotFound		= 10,
	}
}
