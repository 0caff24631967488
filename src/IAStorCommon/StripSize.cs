namespace IAStorCommon
{
	/// <summary>
	/// Strip size enumeration
	/// </summary>
	public enum StripSize
	{
		StripSize_2K
	};
}
