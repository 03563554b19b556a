using System;

namespace Valmeria.SharedAddIn
{
	/// <summary>Describes an advertisement.</summary>
	public class Ad
	{
		/// <summary>
		/// Stored in UTC when parsed by AdCollection; a missing start leaves MinValue, so the ad
		/// counts as already started.
		/// </summary>
		public DateTime StartTime;

		/// <summary>
		/// A missing end leaves MaxValue, so the ad never expires.
		/// </summary>
		public DateTime EndTime;

		/// <summary>Initializes a new instance of the <see cref="Ad"/> class.</summary>
		public Ad(string id, string title, string body, DateTime? startTime = null, DateTime? endTime = null)
		{
			Id = id;
			Title = title;
			Body = body;
			StartTime = startTime ?? DateTime.MinValue;
			EndTime = endTime ?? DateTime.MaxValue;
		}

		/// <summary>Gets the ID of the advertisement.</summary>
		public string Id { get; }

		/// <summary>Gets the title of the advertisement.</summary>
		public string Title { get; }

		/// <summary>Gets the body of the advertisement.</summary>
		public string Body { get; }
	}
}
