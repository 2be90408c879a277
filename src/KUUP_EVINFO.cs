namespace Secure_Diary
{
	/// <summary>
	/// The day of one entry, as RaamAken.TooKuupäevaInfo gives it to the calendar.
	/// </summary>
	public struct KUUPÄEVINFO
	{
		// The ticks of the entry's day at midnight.
		public long m_lArv;
	}
}
